using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandIn;
using Xunit;

// The game's state is static, as in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the levels as the example builds them, as a player would. Each test starts as a fresh
/// run of the program with an empty store of its own.
/// </summary>
public abstract class Play
{
    /// <summary>Every static field of the game's scripts, with its value at the start of the program.</summary>
    static readonly List<(FieldInfo Field, object Value)> Statics = typeof(MasterSpawnScript).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null)))
        .ToList();

    protected readonly List<Happening> Seen = new List<Happening>();

    protected Play()
    {
        var store = Path.Combine(Path.GetTempPath(), "counting-game-tests-playerprefs.txt");
        File.Delete(store);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", store);
        Restart();
    }

    /// <summary>As if the program started again: every static as at start, the store kept.</summary>
    protected void Restart()
    {
        Engine.Reset();
        foreach (var (field, value) in Statics) field.SetValue(null, value);
        Levels.Register();
        Engine.Happened += Seen.Add;
    }

    protected static GameObject Find(string name) => Engine.Find(name);

    protected static string Text(string name) => Find(name).GetComponent<TextMesh>().text;

    protected static float Intensity(string name) => Find(name).GetComponent<Light>().intensity;

    protected static void Click(string name = null) => Engine.Click(name == null ? null : Find(name));

    protected bool Heard(string kind, string subject, string detail) => Seen.Contains(new Happening(kind, subject, detail));

    protected static void Until(Func<bool> done, float seconds = 120f)
    {
        for (var waited = 0f; !done(); waited += Engine.FrameStep)
        {
            Assert.True(waited < seconds, "waited too long");
            Engine.Step();
        }
    }

    /// <summary>From the menu, opens a counting level by its button and, while the best score is under 180, goes through the tutorial.</summary>
    protected static void StartGame(string button = "Start")
    {
        Engine.LoadLevel("Menu");
        Click(button);
        Engine.Wait(0.6f);
        if (MasterSpawnScript.bestScore >= 180) return;
        Until(() => Find("StartButton") != null);
        Click("StartButton");
    }

    /// <summary>Keys in the wave's number of sheep plus the offset and waits until the round is judged.</summary>
    protected static void CountWave(int offset)
    {
        for (var left = MasterSpawnScript.spawnNum + offset; left > 0; left -= 9) Engine.Key(Math.Min(left, 9).ToString());
        Until(() => MasterSpawnScript.clickGuard);
        Engine.Step();
    }
}
