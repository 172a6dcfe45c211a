using UnityEngine;

/// <summary>
/// Main menu UI root; MainUICoin is the coin label's GameObject.
/// </summary>
public class MainUIManager : MonoBehaviour
{
    public GameObject MainUICoin;
}
