using UnityEngine;

/// <summary>
/// The pet that follows the player: its animation library and the one-shot transform clip.
/// </summary>
public class PetMove : MonoBehaviour
{
    public tk2dSpriteAnimator anim;

    // 변신 애니메이션: played once on the next Update while the flag is set.
    public bool isTransformAnimation;
    public string transformAnimationName;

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

    /// <summary>
    /// A pet's clips are named "Pet_&lt;name&gt;_...", and so is its library.
    /// </summary>
    public void setAnimationLibrary(GameData.PET_ID petID)
    {
        anim.Library = Resources.Load<tk2dSpriteAnimation>("Pet_" + Singleton<GameData>.Instance.PetPath[petID].name);
    }
}
