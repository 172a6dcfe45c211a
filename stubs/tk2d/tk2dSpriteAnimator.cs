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

    public tk2dSpriteAnimationClip CurrentClip
    {
        get { return _currentClip; }
    }

    public void Play(string name)
    {
        _currentClip = new tk2dSpriteAnimationClip { name = name };
    }
}
