using UnityEngine;

/// <summary>
/// A pet preview (reward popups): the pet's animation library played on its own animator.
/// </summary>
public class PetAnimationManager : MonoBehaviour
{
    public tk2dSpriteAnimator anim;

    void Awake()
    {
        if (anim == null)
        {
            anim = GetComponent<tk2dSpriteAnimator>();
        }
    }

    public void initPet(GameData.PET_ID petID)
    {
        anim.Library = Resources.Load<tk2dSpriteAnimation>("Pet_" + Singleton<GameData>.Instance.PetPath[petID].name);
    }

    public void playIdleAnimation(string aniName)
    {
        anim.Play(aniName);
    }
}
