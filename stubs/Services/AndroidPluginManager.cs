// Stand-in for the game's native Android plug-in bridge (native message boxes, IGAWorks
// attribution events): the message box and the events are printed.
using System;

public class AndroidPluginManager
{
    private static AndroidPluginManager _instance;

    public static AndroidPluginManager GetInstance()
    {
        if (_instance == null)
            _instance = new AndroidPluginManager();
        return _instance;
    }

    public void AndroidMessageBox(GameData.MESSAGE_TYPE messageType)
    {
        Console.WriteLine("[message] " + messageType);
    }

    public void AndroidIGAWorksFirstTimeEvent(string eventName)
    {
        Console.WriteLine("[igaworks] " + eventName);
    }
}
