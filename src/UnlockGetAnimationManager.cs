using UnityEngine;

/// <summary>
/// "Got it" effect shown over the shop after a purchase; it removes itself after showTime.
/// </summary>
public class UnlockGetAnimationManager : MonoBehaviour
{
    public float showTime = 1f;

    private float _nowTime;
    private bool _isRun;

    public void initUnlockGetAnimation()
    {
        _nowTime = 0f;
        _isRun = true;
        gameObject.SetActive(true);
    }

    void Update()
    {
        if (!_isRun)
            return;

        _nowTime += Time.deltaTime;

        if (_nowTime >= showTime)
        {
            _isRun = false;
            GameObject.Destroy(gameObject);
        }
    }
}
