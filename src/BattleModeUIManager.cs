using UnityEngine;

/// <summary>
/// Battle (stage) mode bar at the top of the shop: the stage the player is on.
/// </summary>
public class BattleModeUIManager : MonoBehaviour
{
    public UILabel stageLabel;

    public void initStageMode()
    {
        // BattleScore counts the stages cleared, so the stage being played is one more.
        stageLabel.text = (Singleton<UserData>.Instance.BattleScore + 1).ToString();
    }
}
