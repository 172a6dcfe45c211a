using UnityEngine;

/// <summary>
/// "NEW" mark on a newly unlocked character in the shop: it pops in from nothing to full size.
/// </summary>
public class NewAnimationManager : MonoBehaviour
{
    public float duration = 0.3f;

    private float _nowTime;
    private bool _isRun;

    public void runNewAnimation()
    {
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
