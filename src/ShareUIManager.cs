using UnityEngine;

/// <summary>
/// Share panel shown over the game for the share picture: the run's score and the character played.
/// </summary>
public class ShareUIManager : MonoBehaviour
{
    public UILabel scoreLabel;
    public UILabel nameLabel;

    public void updateShareUI()
    {
        GameData gameData = Singleton<GameData>.Instance;
        GameData.CharacterAniInfo charInfo = gameData.CharacterPath[gameData.SelectCharacter];

        scoreLabel.text = gameData.gameScore.score.ToString();
        nameLabel.text = charInfo.skinList[charInfo.selectedSkinIndex].aniName.getNameText();
    }
}
