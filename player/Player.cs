// The start: does the engine's part for the game scripts. It builds the scenes (Scenes), runs
// their frames and feeds them the user's typed commands, one a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Player
{
    public static void Main()
    {
        PlayerPrefs.Open("playerprefs.txt");
        Load(0);
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (!Run(line)) return;
        }
        Quit();
    }

    public static void Load(int level)
    {
        Host.sceneBuilder = Scenes.Build;
        Host.Load(level);
    }

    /// <summary>Runs one typed command; false once the game has quit.</summary>
    public static bool Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null: return true;
            case "frames": Frames(int.Parse(words[1])); break;
            case "click": Input.Tap(float.Parse(words[1]), float.Parse(words[2])); Frames(2); break;
            case "swipe": Input.Drag(640, 360, words[1] == "left" ? 340 : 940, 360); Frames(2); break;
            case "key": Input.Key(Enum.Parse<KeyCode>(words[1])); Frames(1); break;
            case "press": Press(words[1], words[2], words.Length > 3 ? words[3] : null); Frames(1); break;
            case "page": Host.Objects().Select(o => o.GetComponent<ScrollSnap>()).First(s => s != null).page = int.Parse(words[1]); Frames(1); break;
            case "pause": Host.SendToAll("OnApplicationPause", true); Frames(1); break;
            case "resume": Host.SendToAll("OnApplicationPause", false); Frames(1); break;
            case "show": Show(); break;
            case "quit": Application.Quit(); break;
            default: Console.WriteLine("commands: frames N, click X Y, swipe left|right, key Escape, press OBJECT METHOD [ARG], page N, pause, resume, show, quit"); break;
        }
        if (!Application.isQuitting) return true;
        Quit();
        return false;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Application.isQuitting; i++) Host.Frame();
        // A level loaded by the last frame runs its first frame too, so what follows sees it started.
        if (Time.timeSinceLevelLoad == 0) Host.Frame();
    }

    // A scene button: calls the method on the named object, or on one of its scripts, as its OnClick would.
    static void Press(string objectName, string methodName, string argument)
    {
        GameObject target = Host.Objects().FirstOrDefault(o => o.name == objectName);
        object receiver = target?.GetType().GetMethod(methodName) != null ? target
            : target?.GetComponents<Component>().FirstOrDefault(c => c.GetType().GetMethod(methodName) != null);
        if (receiver == null)
        {
            Console.WriteLine($"no {objectName} with {methodName}");
            return;
        }
        MethodInfo method = receiver.GetType().GetMethod(methodName);
        ParameterInfo[] parameters = method.GetParameters();
        Host.Call(receiver, method, parameters.Length == 0 ? null : new[] { Convert.ChangeType(argument, parameters[0].ParameterType) });
    }

    static void Show()
    {
        Console.WriteLine($"level {Application.loadedLevel}, time scale {Time.timeScale}, listener volume {AudioListener.volume}");
        foreach (GameObject o in Host.Objects().Where(o => o.activeInHierarchy))
            Console.WriteLine($"  {o.name} {o.transform.position}");
        Console.WriteLine("texts: " + string.Join(", ", Host.Objects().Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent<Text>()).Where(t => t != null).Select(t => $"{t.name} '{t.text}'")));
        Console.WriteLine("drawn: " + string.Join(", ", Host.drawn));
        Console.WriteLine("prefs: " + PlayerPrefs.Listing());
    }

    /// <summary>The program ends: OnApplicationQuit to every script, then the prefs are saved.</summary>
    public static void Quit()
    {
        Host.SendToAll("OnApplicationQuit");
        PlayerPrefs.Save();
    }
}
