using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens a scene the way the player builds it, on fresh prefs, and drives it with the player's commands.</summary>
static class Game
{
    public static void Open(int level, params (string key, int value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.isQuitting = false;
        gamemanager.isswipe = false;
        Player.Load(level);
        Player.Frames(1);
    }

    public static GameObject Find(string name) => Host.Objects().First(o => o.name == name);
    public static GameObject[] All(string name) => Host.Objects().Where(o => o.name == name).ToArray();
    public static bool Active(string name) => Find(name).activeInHierarchy;
    public static T Get<T>(string name) => Find(name).GetComponent<T>();
    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Player.Run(command);
    }

    /// <summary>Runs frames until done, failing after the most given.</summary>
    public static void Until(Func<bool> done, int most = 2000)
    {
        for (int frame = 0; !done(); frame++)
        {
            Assert.True(frame < most, "not done in time");
            Player.Frames(1);
        }
    }

    /// <summary>What the commands print.</summary>
    public static string Output(params string[] commands)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Run(commands); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }
}
