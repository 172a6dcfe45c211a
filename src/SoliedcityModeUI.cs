using UnityEngine;

/// <summary>
/// 오염된 도시 던전 UI: the player's remaining HP.
/// </summary>
public class SoliedcityModeUI : MonoBehaviour
{
    public int nowHp;
}
