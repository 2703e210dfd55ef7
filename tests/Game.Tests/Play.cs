using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene as the start does, over saved prefs, and types the start's commands into it.
public abstract class Play
{
    readonly Commands commands = new Commands(TextWriter.Null);

    protected void Load(string scene, params string[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach (var pref in prefs.Select(p => p.Split('=')))
            if (int.TryParse(pref[1], out var number))
                PlayerPrefs.SetInt(pref[0], number);
            else
                PlayerPrefs.SetString(pref[0], pref[1]);
        Scenes.Register();
        Engine.Load(scene);
    }

    protected void Do(params string[] lines)
    {
        foreach (var line in lines)
            commands.Run(line);
    }

    // What Debug.Log prints meanwhile.
    protected static string Output(Action action)
    {
        var writer = new StringWriter();
        var console = Console.Out;
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return writer.ToString();
    }

    protected void Frames_Until(Func<bool> done, int limit = 400)
    {
        for (int i = 0; i < limit && !done(); i++)
            Do("frames 1");
        Assert.True(done());
    }

    // The last active object of that name, else the last one.
    protected static GameObject Find(string name) =>
        Engine.Objects.LastOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.Last(o => o.name == name);

    protected static bool Shown(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);

    protected static bool Shown<T>(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy && o.GetComponent<T>() != null);

    protected static string Text(string name) => Find(name).GetComponent<Text>().text;

    protected static string Child_Text(string parent) =>
        Engine.Objects.Single(o => o.transform.parent == Find(parent).transform && o.GetComponent<Text>() != null).GetComponent<Text>().text;

    protected static Vector3 Position(string name) => Find(name).transform.position;

    protected void Open_Menu(params string[] prefs)
    {
        Load("Start", new[] { "Start_Level=3" }.Concat(prefs).ToArray());
        Do("frames 12", "tap Main_Button 0 -8", "frames 10");
    }

    // Game: steers onto the next coin ahead, then back to the middle, through the door it opens.
    protected void Take_Coin()
    {
        var coin = Next_Coin();
        Do(FormattableString.Invariant($"touch {coin.transform.position.x} 0"));
        Frames_Until(() => !Engine.Objects.Contains(coin));
        Do("touch 0 0");
    }

    protected void Pass_Door()
    {
        int score = Main_Game_Camera.Score;
        Take_Coin();
        Frames_Until(() => Main_Game_Camera.Score > score);
    }

    // Game: keeps away from the next coin and so meets a closed door.
    protected void Crash()
    {
        Do(Next_Coin().transform.position.x >= 0f ? "touch -5 0" : "touch 5 0");
        Frames_Until(() => Shown("Lose"));
    }

    static GameObject Next_Coin() => Engine.Objects.Where(o => o.name == "Coin_1(Clone)" && o.transform.position.y > Position("Hero").y)
        .OrderBy(o => o.transform.position.y).First();
}
