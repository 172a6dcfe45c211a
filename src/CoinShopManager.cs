using UnityEngine;
using System;

/// <summary>
/// Coin shop popup: the coin balance and the coin packs with their bonus. Buying goes through the
/// store's billing, which is not part of this popup. Closing runs the callback and removes it.
/// </summary>
public class CoinShopManager : MonoBehaviour
{
    public UILabel coinLabel;
    /// <summary>
    /// One label per pack, from ITEM_COIN_1 to ITEM_COIN_3.
    /// </summary>
    public UILabel[] packLabels;

    private Action _closeCoinShop;

    public void updateCoinShop(Action closeCoinShop)
    {
        _closeCoinShop = closeCoinShop;

        GameData gameData = Singleton<GameData>.Instance;
        int[] coins = { gameData.ITEM_COIN_1, gameData.ITEM_COIN_2, gameData.ITEM_COIN_3 };
        int[] bonus = { gameData.ITEM_COIN_BONUS_1, gameData.ITEM_COIN_BONUS_2, gameData.ITEM_COIN_BONUS_3 };

        coinLabel.text = Singleton<UserData>.Instance.coinCount.ToString();

        for (int i = 0; i < packLabels.Length && i < coins.Length; i++)
        {
            packLabels[i].text = GemShopManager.getPackText(coins[i], bonus[i]);
        }
    }

    public void onSelectClose()
    {
        if (_closeCoinShop != null)
        {
            _closeCoinShop();
        }

        GameObject.Destroy(gameObject);
    }
}
