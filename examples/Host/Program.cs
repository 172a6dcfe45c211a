using System;

/// <summary>
/// Builds the scene, opens the character shop as the main menu does, then runs one command a line
/// from standard input (see Commands).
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
    }
}
