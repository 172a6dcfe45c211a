using UnityEngine;

/// <summary>
/// An in-game control button (up or turn). Characters of CHAR_SPECIAL_TYPE.BUTTON have a button
/// look of their own, kept per skin in one of the SkinButton atlases.
/// </summary>
public class ButtonAnimationManager : MonoBehaviour
{
    // "up" 또는 "turn"
    public string buttonName;

    public string atlasName;

    public void setButtonAtlas(GameData.CHAR_ID charID)
    {
        GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[charID];

        atlasName = Singleton<GameData>.Instance.getSpecialButtonAtlasName(charID);

        if (charInfo.specialType == GameData.CHAR_SPECIAL_TYPE.BUTTON)
        {
            GetComponent<UISprite>().spriteName = "ui_button_" + buttonName + "_" + charInfo.skinList[charInfo.selectedSkinIndex].aniName.name;
        }
        else
        {
            GetComponent<UISprite>().spriteName = "ui_button_" + buttonName;
        }
    }
}
