using UnityEngine;

/// <summary>
/// 지옥 도시 던전 UI: its gauge bar (fillAmount 0..1).
/// </summary>
public class HellcityModeUI : MonoBehaviour
{
    public UISprite gaugeBar;
}
