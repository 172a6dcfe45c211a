using UnityEngine;

/// <summary>
/// The unlock animation inside the unlock popup: a coin or gem lock that opens.
/// </summary>
public class UnlockAnimationManager : MonoBehaviour
{
    /// <summary>
    /// Paid with coins (a skin ticket also uses COIN) or with gems.
    /// </summary>
    public enum UNLOCK_ANIMATION_TYPE
    {
        COIN,
        GEM,
    };

    public UISprite lockSprite;

    public void playUnlockAnimation(UNLOCK_ANIMATION_TYPE type)
    {
        gameObject.SetActive(true);

        if (type == UNLOCK_ANIMATION_TYPE.GEM)
        {
            lockSprite.spriteName = "ui_unlock_gem";
        }
        else
        {
            lockSprite.spriteName = "ui_unlock_coin";
        }
    }

    /// <summary>
    /// The lock is shown open once the animation has played.
    /// </summary>
    public void openLock()
    {
        lockSprite.spriteName = lockSprite.spriteName + "_open";
    }
}
