using UnityEngine;
using System;

/// <summary>
/// Gem shop popup: the gem balance and the gem packs with their bonus. Buying goes through the
/// store's billing, which is not part of this popup. Closing runs the callback and removes it.
/// </summary>
public class GemShopManager : MonoBehaviour
{
    public UILabel gemLabel;
    /// <summary>
    /// One label per pack, from the smallest (SHOP_GEM_1) to the largest (SHOP_GEM_5).
    /// </summary>
    public UILabel[] packLabels;

    private Action _closeGemShop;

    public void updateGemShop(Action closeGemShop)
    {
        _closeGemShop = closeGemShop;

        GameData gameData = Singleton<GameData>.Instance;
        int[] gems = { gameData.SHOP_GEM_1, gameData.SHOP_GEM_2, gameData.SHOP_GEM_3, gameData.SHOP_GEM_4, gameData.SHOP_GEM_5 };
        int[] bonus = { gameData.SHOP_GEM_BONUS_1, gameData.SHOP_GEM_BONUS_2, gameData.SHOP_GEM_BONUS_3, gameData.SHOP_GEM_BONUS_4, gameData.SHOP_GEM_BONUS_5 };

        gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();

        for (int i = 0; i < packLabels.Length && i < gems.Length; i++)
        {
            packLabels[i].text = getPackText(gems[i], bonus[i]);
        }
    }

    /// <summary>
    /// Example: 720 with a bonus of 20 reads "720 +20%"; a bonus of 0 shows the amount alone.
    /// </summary>
    public static string getPackText(int amount, int bonus)
    {
        if (bonus > 0)
        {
            return amount + " +" + bonus + "%";
        }

        return amount.ToString();
    }

    public void onSelectClose()
    {
        if (_closeGemShop != null)
        {
            _closeGemShop();
        }

        GameObject.Destroy(gameObject);
    }
}
