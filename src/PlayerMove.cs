using UnityEngine;

/// <summary>
/// The player's character: keeps the current animation set (from GameMgr.updateCharacterAniName)
/// and the clip and effect names the moves use, and plays its clips on the tk2dSpriteAnimator.
/// </summary>
public class PlayerMove : MonoBehaviour
{
    public tk2dSpriteAnimator anim;

    // 스피드 이펙트 (child with its own tk2dSpriteAnimator)
    public GameObject SpeedEffect;

    public AudioClip SoundCoin;
    public AudioClip SoundBigCoin;
    public AudioClip SoundBonus;

    // 변신 애니메이션: set together with transformAnimationName, played once on the next Update.
    public bool isTransformAnimation;
    public string transformAnimationName;

    private GameData.CharacterAniName _aniName;

    private string _leftAniName;
    private string _rightAniName;
    private string _moveEffectName;
    private string _turnEffectName;

    // 잠금 캐릭터 모습 (lock clip instead of idle)
    private bool _isLock;
    private bool _isSpriteChangedEvent;

    void Awake()
    {
        if (anim == null)
        {
            anim = GetComponent<tk2dSpriteAnimator>();
        }
    }

    void Update()
    {
        if (isTransformAnimation)
        {
            isTransformAnimation = false;
            anim.Play(transformAnimationName);
        }
    }

    public void setAnimationLibrary(string libraryName)
    {
        anim.Library = Resources.Load<tk2dSpriteAnimation>(libraryName);
    }

    /// <summary>
    /// Switches to a character skin's set: its library, idle/lock/drop clips, left/right clips and
    /// move/turn effects. Once setSpriteChangedEvent has been called, the new set is shown at once.
    /// </summary>
    public void setCharacterAniName(GameData.CharacterAniName aniName)
    {
        _aniName = aniName;

        setAnimationLibrary(aniName.name);
        setLeftAniName(aniName.aniLeft);
        setRightAniName(aniName.aniRight);
        setMoveEffectName(aniName.moveEffectName);
        setTurnEffectName(aniName.turnEffectName);

        if (_isSpriteChangedEvent)
        {
            _onSpriteChanged();
        }
    }

    public void setLeftAniName(string aniName)
    {
        _leftAniName = aniName;
    }

    public void setRightAniName(string aniName)
    {
        _rightAniName = aniName;
    }

    public void setMoveEffectName(string effectName)
    {
        _moveEffectName = effectName;
    }

    public void setTurnEffectName(string effectName)
    {
        _turnEffectName = effectName;
    }

    public void setIsLock(bool isLock)
    {
        _isLock = isLock;
    }

    /// <summary>
    /// From now on a change of the animation set redraws the player in its current look.
    /// </summary>
    public void setSpriteChangedEvent()
    {
        _isSpriteChangedEvent = true;
    }

    private void _onSpriteChanged()
    {
        if (_isLock)
        {
            runLockAnimation();
        }
        else
        {
            runStandardAnimation();
        }
    }

    public void runStandardAnimation()
    {
        _isLock = false;
        anim.Play(_aniName.aniIdle);
    }

    public void runLockAnimation()
    {
        _isLock = true;
        anim.Play(_aniName.aniLock);
    }

    public void resumeDropAnimation()
    {
        anim.Play(_aniName.aniDrop);
    }

    public void playCoinSound()
    {
        _playSound(SoundCoin);
    }

    public void playBigCoinSound()
    {
        _playSound(SoundBigCoin);
    }

    public void playBonusSound()
    {
        _playSound(SoundBonus);
    }

    // Plays on the scene's AudioSource (GameMgr) when the Sound setting is on, through the sound
    // throttle, so pickups in quick succession do not pile up.
    private void _playSound(AudioClip clip)
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            Singleton<SoundManager>.Instance.playSound(Singleton<GameData>.Instance.GameMgr.GetComponent<AudioSource>(), clip);
        }
    }
}
