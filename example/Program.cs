using System;

/// <summary>
/// The start: builds the two scenes, loads the menu and runs the commands read from standard input,
/// one a line (see README).
/// </summary>
static class Program
{
    static void Main()
    {
        Game.Boot();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Game.Run(line);
        }
    }
}
