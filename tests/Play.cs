using System;
using System.IO;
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

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
