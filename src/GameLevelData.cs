/// <summary>
/// Level tables of the tower. getMedalType gives the medal earned by a best height.
/// </summary>
public class GameLevelData
{
    private static GameLevelData _instance;

    public static GameLevelData getInstance()
    {
        if (_instance == null)
        {
            _instance = new GameLevelData();
        }

        return _instance;
    }

    // 메달별 최소 높이
    public const int MEDAL_SILVER_HEIGHT = 100;
    public const int MEDAL_GOLD_HEIGHT = 300;
    public const int MEDAL_DIAMOND_HEIGHT = 500;
    public const int MEDAL_RAINBOW_HEIGHT = 700;
    public const int MEDAL_EMPEROR_HEIGHT = 1000;

    /// <summary>
    /// Below 100 stairs (0 included) the medal is BRONZE.
    /// </summary>
    public GameData.MEDAL_TYPE getMedalType(int height)
    {
        if (height >= MEDAL_EMPEROR_HEIGHT)
        {
            return GameData.MEDAL_TYPE.EMPEROR;
        }
        if (height >= MEDAL_RAINBOW_HEIGHT)
        {
            return GameData.MEDAL_TYPE.RAINBOW;
        }
        if (height >= MEDAL_DIAMOND_HEIGHT)
        {
            return GameData.MEDAL_TYPE.DIAMOND;
        }
        if (height >= MEDAL_GOLD_HEIGHT)
        {
            return GameData.MEDAL_TYPE.GOLD;
        }
        if (height >= MEDAL_SILVER_HEIGHT)
        {
            return GameData.MEDAL_TYPE.SILVER;
        }

        return GameData.MEDAL_TYPE.BRONZE;
    }
}
