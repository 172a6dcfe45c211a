// Stand-in for the game's Google Play Games wrapper: only the player's PvP record, kept in memory
// (no sign-in, no Play Games service here).
public class GPGSManager
{
    public class PlayerInfo
    {
        public int winCount;
        public int loseCount;
    }

    private static GPGSManager _instance;

    public PlayerInfo playerInfo = new PlayerInfo();

    public static GPGSManager getInstance()
    {
        if (_instance == null)
            _instance = new GPGSManager();
        return _instance;
    }
}
