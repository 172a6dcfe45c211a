// Stand-ins for NGUI's tweens: the factor runs from 0 to 1 over `duration` seconds of frame time;
// a tween played Once then disables itself and sends `callWhenFinished` to its object.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    /// <summary>
    /// Only Once and PingPong exist here; NGUI's Style also has Loop.
    /// </summary>
    public enum Style
    {
        Once,
        PingPong,
    }

    public Style style = Style.Once;
    public float duration = 1f;
    public string callWhenFinished;
    public float tweenFactor;

    private float _direction = 1f;

    void Update()
    {
        // The factor advances linearly, with none of the delay, easing method or animation curve
        // that NGUI's tweens offer.
        tweenFactor += _direction * Time.deltaTime / (duration > 0f ? duration : 0.0001f);
        bool finished = false;
        if (tweenFactor > 1f || tweenFactor < 0f)
        {
            if (style == Style.PingPong)
            {
                tweenFactor = tweenFactor > 1f ? 2f - tweenFactor : -tweenFactor;
                _direction = -_direction;
            }
            else
            {
                tweenFactor = tweenFactor > 1f ? 1f : 0f;
                finished = true;
            }
        }
        OnUpdate(tweenFactor);
        if (finished)
        {
            enabled = false;
            if (!string.IsNullOrEmpty(callWhenFinished))
                gameObject.SendMessage(callWhenFinished);
        }
    }

    protected virtual void OnUpdate(float factor)
    {
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
                return w.alpha;
            UIPanel p = GetComponent<UIPanel>();
            return p != null ? p.alpha : 1f;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
                w.alpha = value;
            UIPanel p = GetComponent<UIPanel>();
            if (p != null)
                p.alpha = value;
        }
    }

    protected override void OnUpdate(float factor)
    {
        value = from + (to - from) * factor;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    public Color value
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
        set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = Color.Lerp(from, to, factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = Vector3.Lerp(from, to, factor);
    }
}
