using UnityEngine;

/// <summary>
/// Sale badge on a character's price: the sprite of the sale percent pops in from nothing, as the
/// "NEW" mark does.
/// </summary>
public class SaleAnimationManager : NewAnimationManager
{
    public enum SALE_PERCENT
    {
        SALE_40,
        SALE_60,
    };

    public UISprite saleSprite;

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

        runNewAnimation();
    }
}
