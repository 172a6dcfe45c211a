// Stand-in for 2D Toolkit's sprite animator: it remembers the library and the clip it plays.
using UnityEngine;

public class tk2dSpriteAnimation : Object
{
}

public class tk2dSpriteAnimationClip
{
    public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimation Library;

    private tk2dSpriteAnimationClip _currentClip;
    private bool _playing;

    public tk2dSpriteAnimationClip CurrentClip
    {
        get { return _currentClip; }
    }

    public bool Playing
    {
        get { return _playing; }
    }

    public void Play(string name)
    {
        _currentClip = new tk2dSpriteAnimationClip { name = name };
        _playing = true;
    }

    public bool IsPlaying(string name)
    {
        return _playing && _currentClip != null && _currentClip.name == name;
    }

    public void Stop()
    {
        _playing = false;
    }
}
