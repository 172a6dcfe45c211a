using UnityEngine;
using System;

/// <summary>
/// Reward icon that flies from the random-reward slot to targetPosition and shrinks on the way;
/// when it lands the callback runs (the shop's callback removes the icon).
/// </summary>
public class RandomRewardManager : MonoBehaviour
{
    public Vector3 targetPosition;
    public float duration = 0.5f;

    private Action _completeAnimation;
    private Vector3 _startPosition;
    private Vector3 _startScale;
    private float _nowTime;
    private bool _isRun;

    public void setAnimation(Action completeAnimation)
    {
        _completeAnimation = completeAnimation;
        // The caller places the icon on the reward slot first, so that is where the flight starts.
        _startPosition = transform.localPosition;
        _startScale = transform.localScale;
        _nowTime = 0f;
        _isRun = true;
    }

    void Update()
    {
        if (!_isRun)
            return;

        _nowTime += Time.deltaTime;

        float rate = Math.Min(_nowTime / duration, 1f);
        transform.localPosition = Vector3.Lerp(_startPosition, targetPosition, rate);
        transform.localScale = Vector3.Lerp(_startScale, Vector3.zero, rate);

        if (rate >= 1f)
        {
            _isRun = false;

            if (_completeAnimation != null)
            {
                _completeAnimation();
            }
        }
    }
}
