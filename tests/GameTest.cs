// The base of every test: the engine stand-in is shared static state, so the tests run one at a time,
// each from cleared saved data with the player's build list loaded, and none may log a script error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly List<string> errors = new List<string>();

    protected GameTest()
    {
        Engine.Reset();
        Engine.LogWriter = TextWriter.Null;
        // The handler is removed before the assertion, so a failing test does not leave it on the
        // shared engine for the next test.
        Engine.ErrorLogged += errors.Add;
        Player.Start();
    }

    public void Dispose()
    {
        Engine.ErrorLogged -= errors.Add;
        // Any script error that a test logged fails it here, even if its own assertions passed.
        Assert.Empty(errors);
    }

    /// <summary>Types the commands into the player; each must print nothing.</summary>
    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.Equal("", Player.Execute(command));
    }

    /// <summary>Loads a scene of the build list and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // Running one frame lets the scene's scripts start before the test looks at them.
        Engine.Step();
        Assert.Equal(scene, Engine.SceneName);
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so an inactive one counts as not shown. Label and
    /// Script throw when the object is not found.
    /// </summary>
    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static Text Label(string name) => GameObject.Find(name).GetComponent<Text>();
    protected static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static int Int(string key) => PlayerPrefs.GetInt(key);
    protected static int Count(string log) => Engine.Logs.Count(l => l == log);

    /// <summary>Wins a parking level of world 1 from its level select, as a person would, setting off after the wait.</summary>
    protected static void WinParking(int level = 0, int wait = 4)
    {
        Load("World1");
        // Driving at 10 m/s for 4 s covers 40 m, which brings the car from the start to the spot
        // at z = 40. It then stops and waits in the spot.
        Do("click GameManager SelectLevel " + level, "wait " + wait, "drive 0 0 10", "wait 4", "drive 0 0 0", "wait 1.2");
        Assert.True(Shown("Win"));
    }
}
