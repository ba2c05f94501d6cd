using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start's commands on the scenes it builds, from a fresh boot, and returns what
/// the run printed.</summary>
static class Play
{
    public static string Run(params string[] commands)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Game.Boot();
            foreach (string command in commands)
            {
                Game.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>Starts with that many coins saved, goes from the menu to the game, then runs the
    /// commands.</summary>
    public static string InGame(int coins, params string[] commands) =>
        Run(new[] { "pref coinsPlayer " + coins, "tap Play", "wait 3.1" }.Concat(commands).ToArray());

    /// <summary>Walks into the zombie, steps back and lets it touch the player again.</summary>
    public static readonly string[] TwoHits = { "axis Vertical 1", "wait 4", "axis Vertical -1", "wait 0.5", "axis Vertical 1", "wait 2", "axis Vertical 0" };

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
