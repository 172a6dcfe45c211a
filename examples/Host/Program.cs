using System;
using UnityEngine;

/// <summary>
/// Builds the scene, opens the character shop as the main menu does, then runs one command a line
/// from standard input (see Commands), and quits the application at the end of the input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        SceneBuilder.Build();
        SceneBuilder.OpenCharacterShop();
        Commands commands = new Commands(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            commands.Run(line);
        }
        Application.Quit();
    }
}
