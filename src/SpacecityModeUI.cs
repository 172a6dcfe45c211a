using UnityEngine;

/// <summary>
/// 우주 도시 던전 UI: its gauge bar.
/// </summary>
public class SpacecityModeUI : MonoBehaviour
{
    public UISprite gaugeBar;

    /// <summary>
    /// The gauge from 0 to 1, as the bar shows it.
    /// </summary>
    public float getGauge()
    {
        return gaugeBar.fillAmount;
    }
}
