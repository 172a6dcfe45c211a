using UnityEngine;

/// <summary>
/// Summer vacation event popup. Only its reward caps are used here: how many coin and gem rewards
/// the event gives before they are sold out.
/// </summary>
public class VacationEventPopupManager : MonoBehaviour
{
    public const int COIN_REWARD_AMOUNT = 10;
    public const int GEM_REWARD_AMOUNT = 5;
}
