using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The tests' host: the Player's scenes and prefabs, one run folder, and the way in behind the expiry check.
static class Play
{
    static Play()
    {
        // Each process gets its own folder, so saved files never pass between test processes.
        Host.RootFolder = Path.Combine(Path.GetTempPath(), "tankgame-tests-" + Environment.ProcessId);
        Scenes.RegisterAll();
    }

    // A new run: no objects, no saved files, the shipped config.
    public static void Fresh()
    {
        Host.Reset();
        if (Directory.Exists(Host.RootFolder))
        {
            Directory.Delete(Host.RootFolder, true);
        }
        Host.Reset();
        // This replaces any run config left by Behind with the shipped one.
        Config.Instance = new Config();
    }

    // Behind the expiry check: the run's own config, set before GlobalModule is created.
    public static Config Behind()
    {
        Config config = new Config();
        // With isUseDeadLine off, the expiry check is skipped. This only takes effect if it is set
        // before the Ini scene creates GlobalModule.
        config.jsConfig.isUseDeadLine = false;
        Config.Instance = config;
        return config;
    }

    // Loads a scene and runs frames until it is active.
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Frames(1);
    }

    public static void Frames(int n)
    {
        Host.Run(n);
    }

    // Frames until the condition holds: at least maxFrames, and while the stand-in servers or a request may still be
    // on their way, at least five seconds; a frame waits a millisecond so their threads keep up.
    public static bool Until(Func<bool> condition, int maxFrames = 600)
    {
        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
        // The loop stops early once the condition holds or the host asks to quit. Otherwise it
        // runs until both limits have passed, e.g. 600 frames at 1 ms or more each still runs on
        // to 5 s.
        for (int i = 0; (i < maxFrames || watch.ElapsedMilliseconds < 5000) && !condition() && !Host.QuitRequested; i++)
        {
            Host.RunFrame();
            Thread.Sleep(1);
        }
        // The condition is checked again, so the answer reflects the last frame even when the loop
        // ended on a quit.
        return condition();
    }

    public static bool Logged(string text)
    {
        // Host.Log is read under its lock, because other threads may add to it.
        lock (Host.Log)
        {
            return Host.Log.Any(l => l.Contains(text));
        }
    }

    public static T Find<T>(string name) where T : Component
    {
        GameObject go = GameObject.Find(name);
        // Null when no active object has that name.
        return go == null ? null : go.GetComponent<T>();
    }
}
