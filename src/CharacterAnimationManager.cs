using UnityEngine;

/// <summary>
/// A character preview (reward popups): a skin's animation library played on its own animator.
/// </summary>
public class CharacterAnimationManager : MonoBehaviour
{
    public tk2dSpriteAnimator anim;

    void Awake()
    {
        if (anim == null)
        {
            anim = GetComponent<tk2dSpriteAnimator>();
        }
    }

    /// <summary>
    /// Loads the skin's library. A locked preview plays the lock clip; otherwise a non-empty
    /// aniName is played, and with an empty one the caller picks the clip (playIdleAnimation).
    /// </summary>
    public void initCharacter(GameData.CHAR_ID charID, int skinIndex, bool isLock, string aniName)
    {
        GameData.CharacterAniName charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName;

        anim.Library = Resources.Load<tk2dSpriteAnimation>(charAniName.name);

        if (isLock)
        {
            anim.Play(charAniName.aniLock);
        }
        else if (aniName != string.Empty)
        {
            anim.Play(aniName);
        }
    }

    public void playIdleAnimation(string aniName)
    {
        anim.Play(aniName);
    }
}
