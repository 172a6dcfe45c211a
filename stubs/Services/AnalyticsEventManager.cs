// Stand-in for the game's analytics wrapper (it forwards events to an analytics SDK that is not
// available here): each event is printed on one line.
using System;

public class AnalyticsEventManager
{
    private static AnalyticsEventManager _instance;

    public static AnalyticsEventManager getInstance()
    {
        if (_instance == null)
            _instance = new AnalyticsEventManager();
        return _instance;
    }

    private void _send(string eventName, string value)
    {
        Console.WriteLine("[analytics] " + eventName + " " + value);
    }

    public void sendRandomCharacter(int poolCount) { _send("random_character", poolCount.ToString()); }

    public void sendAnalyticsFirstBuy(GameData.ANALYTICS_FIRST_BUY type) { _send("first_buy", type.ToString()); }

    public void sendAnalyticsBuySkin(string skinName) { _send("buy_skin", skinName); }

    public void sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE type, int id) { _send("use_coin", type + " " + id); }

    public void sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM type) { _send("use_gem", type.ToString()); }

    public void sendRevive(GameData.ANALYTICS_REVIVE_SECTION section, GameData.ANALYTICS_REVIVE_TYPE type) { _send("revive", section + " " + type); }
}
