using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does (scene built, character shop opened) on a save file of its
/// own, and runs host commands, collecting everything printed.
/// </summary>
public class TestGame
{
    public readonly string SaveFile;
    // One save file a test run: each new player starts it afresh, and the run's end deletes it.
    private static readonly string NewPlayerSaveFile = Path.Combine(Path.GetTempPath(), "stairs-test-" + Environment.ProcessId + ".json");
    public CharacterShopManager Shop;
    private readonly StringWriter _output = new StringWriter();

    static TestGame()
    {
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(NewPlayerSaveFile);
    }

    /// <param name="saveFile">the save file of an earlier game, to start from its progress</param>
    /// <param name="language">the device language (LANG)</param>
    public TestGame(string saveFile = null, string language = "en_US.UTF-8", Action<UserData> progress = null)
    {
        if (saveFile == null)
        {
            File.Delete(NewPlayerSaveFile);
        }
        SaveFile = saveFile ?? NewPlayerSaveFile;
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", SaveFile);
        Environment.SetEnvironmentVariable("LANG", language);
        Environment.SetEnvironmentVariable("LC_ALL", null);
        EngineLoop.Reset();
        UnityEngine.Random.InitState(7);
        Console.SetOut(_output);
        if (progress != null)
        {
            progress(Singleton<UserData>.Instance);
        }
        SceneBuilder.Build();
        Shop = SceneBuilder.OpenCharacterShop();
    }

    public GameData Data { get { return Singleton<GameData>.Instance; } }
    public UserData User { get { return Singleton<UserData>.Instance; } }

    /// <summary>Runs host commands, one a line, and returns what they printed.</summary>
    public string Run(string commands)
    {
        int start = _output.GetStringBuilder().Length;
        Commands host = new Commands(_output);
        foreach (string line in commands.Split('\n'))
        {
            host.Run(line);
        }
        string printed = _output.ToString().Substring(start);
        Assert.DoesNotContain("[exception]", printed);
        Assert.DoesNotContain("[error]", printed);
        return printed;
    }

    public string Screen()
    {
        return Run("screen");
    }

    /// <summary>The same player quitting and starting the game again.</summary>
    public TestGame Restart()
    {
        Application.Quit();
        return new TestGame(SaveFile);
    }
}
