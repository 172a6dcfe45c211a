using UnityEngine;

/// <summary>
/// Dragon mode bar at the top of the shop: the player's dragon and the dragon eggs collected.
/// </summary>
public class DragonModeUIManager : MonoBehaviour
{
    public UISprite dragonIcon;
    public UILabel eggLabel;

    public void updateDragonModeUI(GameData.CHAR_ID charID)
    {
        // No dragon is shown until the player has one that the character table knows.
        if (Singleton<GameData>.Instance.CharacterPath.ContainsKey(charID))
        {
            dragonIcon.enabled = true;
            dragonIcon.spriteName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconName;
        }
        else
        {
            dragonIcon.enabled = false;
        }

        eggLabel.text = Singleton<UserData>.Instance.dragonEgg.ToString();
    }
}
