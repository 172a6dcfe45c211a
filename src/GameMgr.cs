using UnityEngine;

/// <summary>
/// Scene root of the game. It registers itself with GameData on Awake, so scripts reach it both as
/// GameData.GameMgr (the GameObject) and as GameData.GameManager. Its GameObject carries the
/// AudioSource that voices and shop sounds play on.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public GameObject Player;
    public GameObject Pet;
    public GameObject DungeonBoss;
    public GameObject ConnectPanel;
    public GameObject UpButton;
    public GameObject TurnButton;
    public GameObject stageObj;

    public UISprite transformIcon;

    public GameUIManager gameUIManager;

    void Awake()
    {
        Singleton<GameData>.Instance.GameMgr = gameObject;
        Singleton<GameData>.Instance.GameManager = this;
    }

    /// <summary>
    /// 플레이어 애니메이션을 캐릭터, 스킨에 맞게 변경
    /// The names come from the skin's entry in CharacterPath, so the skin index must be one the
    /// character has.
    /// </summary>
    public void updateCharacterAniName(GameData.CHAR_ID charID, int skinIndex)
    {
        GameData.CharacterAniName aniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName;

        Player.GetComponent<PlayerMove>().setCharacterAniName(aniName);
    }

    public void changeMap(GameData.MAP_ID mapID)
    {
        stageObj.GetComponent<StageMgr>().changeMap(mapID);
    }

    /// <summary>
    /// 아케이드 맵 획득 (쿠폰). Unlocks and saves; the selected map stays as it is.
    /// </summary>
    public void getArcadeMap()
    {
        Singleton<UserData>.Instance.updateMapUnlock(GameData.MAP_ID.MAP_ARCADE, true);
    }

    /// <summary>
    /// The callers (playCharacterSound, playPetSound) already check the Sound setting.
    /// </summary>
    public void playAudioClip(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }

    public void onCoinBgButtonTouch()
    {
        Singleton<GameData>.Instance.showCoinShop();
    }

    public void onGemBgButtonTouch()
    {
        Singleton<GameData>.Instance.showGemShop();
    }

    public void openSharePopup()
    {
        Singleton<GameData>.Instance.showShareUI();
    }
}
