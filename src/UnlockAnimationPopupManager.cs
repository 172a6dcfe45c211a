using UnityEngine;
using System;

/// <summary>
/// Popup played after a purchase: the coin or gem unlock animation runs for duration seconds, the
/// lock opens, then the completion callback runs and the popup removes itself.
/// </summary>
public class UnlockAnimationPopupManager : MonoBehaviour
{
    public UnlockAnimationManager unlockAnimation;

    public float duration = 1f;
    public float openTime = 0.5f;

    private Action _completeAnimation;
    private float _nowTime;
    private bool _isOpen;
    private bool _isRun;

    public void initUnlockAnimationPopup(UnlockAnimationManager.UNLOCK_ANIMATION_TYPE type, Action completeAnimation)
    {
        _completeAnimation = completeAnimation;
        _nowTime = 0f;
        _isOpen = false;
        _isRun = true;

        unlockAnimation.playUnlockAnimation(type);
    }

    void Update()
    {
        if (!_isRun)
            return;

        _nowTime += Time.deltaTime;

        if (!_isOpen && _nowTime >= duration)
        {
            _isOpen = true;
            unlockAnimation.openLock();
        }

        if (_nowTime >= duration + openTime)
        {
            _isRun = false;

            if (_completeAnimation != null)
            {
                _completeAnimation();
            }

            GameObject.Destroy(gameObject);
        }
    }
}
