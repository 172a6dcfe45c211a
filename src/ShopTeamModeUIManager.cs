using UnityEngine;

/// <summary>
/// Team mode bar: the team level reached with the team score, the experience toward the next
/// level and the HP bonus of that level.
/// </summary>
public class ShopTeamModeUIManager : MonoBehaviour
{
    public UILabel levelLabel;
    public GameObject expPanel;
    public UILabel expLabel;
    public UISprite expGauge;
    public UILabel hpLabel;

    /// <summary>
    /// teamScore is the team's total experience. Each level needs getTeamModeNextExp(level) more,
    /// so 700 is level 2 with 100 of 800. isShowExp shows the experience to the next level and
    /// isShowHp the HP multiplier of the level.
    /// </summary>
    public void initTeamModeUI(int teamScore, bool isShowExp, bool isShowHp)
    {
        int level = 1;
        int exp = teamScore;
        int nextExp = Singleton<GameData>.Instance.getTeamModeNextExp(level);

        while (nextExp != -1 && exp >= nextExp)
        {
            exp -= nextExp;
            level++;
            nextExp = Singleton<GameData>.Instance.getTeamModeNextExp(level);
        }

        levelLabel.text = "Lv." + level;

        expPanel.SetActive(isShowExp);
        if (nextExp == -1)
        {
            expLabel.text = "MAX";
            expGauge.fillAmount = 1f;
        }
        else
        {
            expLabel.text = exp + "/" + nextExp;
            expGauge.fillAmount = (float)exp / nextExp;
        }

        hpLabel.gameObject.SetActive(isShowHp);
        hpLabel.text = "x" + Singleton<GameData>.Instance.getTeamModeHp(level).ToString("0.0");
    }
}
