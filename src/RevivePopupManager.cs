using UnityEngine;

/// <summary>
/// Continue offer after a loss: the mode it is for, the score reached and the revive prices.
/// Closing it declines the offer and goes on to the results.
/// </summary>
public class RevivePopupManager : MonoBehaviour
{
    /// <summary>
    /// The mode the revive is offered in (the spelling SOLIEDCITY is the game's own).
    /// </summary>
    public enum REVIVE_TYPE
    {
        NORMAL,
        TIME_ATTACK,
        WAVE,
        RELAY,
        HARD,
        DRAGON,
        BATTLE,
        TORCH,
        TEAM,
        DUNGEON_SOLIEDCITY,
        DUNGEON_HELLCITY,
        DUNGEON_SPACECITY,
    };

    public UISprite modeSprite;
    public UILabel scoreLabel;
    public UILabel gemPriceLabel;
    public UILabel coinPriceLabel;

    public void showRevivePopup(GameData.ANALYTICS_REVIVE_SECTION section, REVIVE_TYPE reviveType)
    {
        modeSprite.spriteName = "ui_revive_" + reviveType.ToString().ToLower();
        scoreLabel.text = Singleton<GameData>.Instance.StaircaseCount.ToString();
        gemPriceLabel.text = Singleton<GameData>.Instance.REVIVE_GEM.ToString();
        coinPriceLabel.text = Singleton<GameData>.Instance.REVIVE_COIN.ToString();
    }

    public void onSelectClose()
    {
        Singleton<GameData>.Instance.showResultPopup();

        GameObject.Destroy(gameObject);
    }
}
