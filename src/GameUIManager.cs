using UnityEngine;

/// <summary>
/// In-game UI root: the dungeon mode UIs and the debug text line.
/// </summary>
public class GameUIManager : MonoBehaviour
{
    public SoliedcityModeUI soliedcityModeUI;
    public HellcityModeUI hellcityModeUI;
    public SpacecityModeUI spacecityModeUI;

    public UILabel gameDebugLabel;

    public SoliedcityModeUI getSoliedcityModeUI()
    {
        return soliedcityModeUI;
    }

    public HellcityModeUI getHellcityModeUI()
    {
        return hellcityModeUI;
    }

    public SpacecityModeUI getSpacecityModeUI()
    {
        return spacecityModeUI;
    }

    public void setGameDebugText(string text)
    {
        gameDebugLabel.text = text;
    }
}
