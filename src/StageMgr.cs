using UnityEngine;

/// <summary>
/// The stage: its background map and the objects that drop from the selected character.
/// </summary>
public class StageMgr : MonoBehaviour
{
    public UISprite mapSprite;

    // 캐릭터 드랍 오브젝트들
    public UISprite[] dropObjectList = new UISprite[0];

    public string dropObjectName;

    public void changeMap(GameData.MAP_ID mapID)
    {
        mapSprite.spriteName = Singleton<GameData>.Instance.MapPath[mapID].name;
    }

    /// <summary>
    /// Takes the drop sprite of the selected character's selected skin.
    /// </summary>
    public void updateDropObject()
    {
        GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];

        dropObjectName = charInfo.skinList[charInfo.selectedSkinIndex].aniName.sprDrop;

        foreach (UISprite dropObject in dropObjectList)
        {
            dropObject.spriteName = dropObjectName;
        }
    }
}
