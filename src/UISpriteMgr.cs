using System;
using UnityEngine;

/// <summary>
/// UI root. It registers itself with GameData on Awake (GameData.spriteMgr and GameData.UIMgr) and
/// hands out the prefabs that popups are cloned from.
/// </summary>
public class UISpriteMgr : MonoBehaviour
{
    public GameObject GameUI;
    public GameObject MainUI;
    public GameObject eventButton;
    public GameObject eventButtonNew;
    public GameObject gameTopPanel;
    public GameObject sharePanel;
    public GameObject revivePopupUI;

    // 이름으로 찾는 프리팹 (unlockAnimationPopupPrefab, unlockGetAnimationPrefab, takePicturePrefab ...)
    public GameObject[] prefabList = new GameObject[0];

    // GameData.UI_TYPE 값을 인덱스로 하는 UI 프리팹. Types past the end or left empty have none.
    public GameObject[] uiPrefabList = new GameObject[0];

    // 칭호 획득 연출 (inactive until a title is shown)
    public UnlockCharacterTitleManager unlockCharacterTitle;

    public AudioClip SoundUnlockOpen;

    void Awake()
    {
        Singleton<GameData>.Instance.spriteMgr = this;
        Singleton<GameData>.Instance.UIMgr = gameObject;
    }

    public GameObject getPrefab(string prefabName)
    {
        foreach (GameObject prefab in prefabList)
        {
            if (prefab != null && prefab.name == prefabName)
            {
                return prefab;
            }
        }

        return null;
    }

    public GameObject getUIPrefab(GameData.UI_TYPE type)
    {
        int index = (int)type;

        if (index >= uiPrefabList.Length)
        {
            return null;
        }

        return uiPrefabList[index];
    }

    /// <summary>
    /// 캐릭터 컬렉션 UI. onClose runs when the collection is closed.
    /// </summary>
    public void showCharacterCollectionUI(Action onClose)
    {
        GameObject obj = Singleton<GameData>.Instance.showUI(GameData.UI_TYPE.COLLECTION, this.transform);
        obj.SetActive(true);
        obj.GetComponent<CharacterCollectionManager>().initCharacterCollection(onClose);
    }

    public void showUnlockCharacterTitlePopup(GameData.CHAR_ID charID, string titleKey)
    {
        unlockCharacterTitle.showUnlock(charID, titleKey);
    }

    public void unlockOpenSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            Singleton<GameData>.Instance.GameManager.playAudioClip(SoundUnlockOpen);
        }
    }
}
