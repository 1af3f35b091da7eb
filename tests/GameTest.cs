using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh player: the scripts' statics as a new process has them, PlayerPrefs in a
/// file of its own, and the game started at scene 0 by the example.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly string folder = Directory.CreateTempSubdirectory("game-test").FullName;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(folder, "prefs.txt"));
        Console.SetOut(output);
        Application.isEditor = false;
        FreshStatics();
        Game.Start();
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>The scripts' static fields as their initialisers leave them in a new process.</summary>
    protected static void FreshStatics()
    {
        foreach (Type type in typeof(PlayerWheelControler).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        PlayerWheelControler.blueDeafultSpriteActive = true;
        UIControler.playerLives = 3f;
        Analytics.Sent.Clear();
    }

    /// <summary>A new start of the game after this run: statics fresh, the save read back.</summary>
    protected static void Restart()
    {
        FreshStatics();
        Game.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Game.Do(command);
        }
    }

    protected static int Scene => SceneManager.GetActiveScene().buildIndex;

    protected static GameObject Find(string name) => Host.SceneObjects.FirstOrDefault(o => o.name == name);

    protected static bool Shown(string name) => Find(name)?.activeSelf == true;

    protected static int Sent(string entry) => Analytics.Sent.Count(e => e == entry);

    protected static string Saved(string key)
    {
        string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
        return File.Exists(path) ? File.ReadLines(path).FirstOrDefault(l => l.StartsWith(key + "\t"))?.Split('\t')[1] : null;
    }
}
