using UnityEngine;

/// <summary>
/// Sale badge on a character's price: the sprite of the sale percent pops in from nothing.
/// </summary>
public class SaleAnimationManager : MonoBehaviour
{
    public enum SALE_PERCENT
    {
        SALE_40,
        SALE_60,
    };

    public UISprite saleSprite;
    public float duration = 0.3f;

    private float _nowTime;
    private bool _isRun;

    public void runSaleAnimation(SALE_PERCENT salePercent)
    {
        if (salePercent == SALE_PERCENT.SALE_60)
        {
            saleSprite.spriteName = "ui_shop_sale_60";
        }
        else
        {
            saleSprite.spriteName = "ui_shop_sale_40";
        }

        gameObject.SetActive(true);

        _nowTime = 0f;
        _isRun = true;
        transform.localScale = Vector3.zero;
    }

    void Update()
    {
        if (!_isRun)
            return;

        _nowTime += Time.deltaTime;

        if (_nowTime >= duration)
        {
            _isRun = false;
            transform.localScale = Vector3.one;
        }
        else
        {
            transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, _nowTime / duration);
        }
    }
}
