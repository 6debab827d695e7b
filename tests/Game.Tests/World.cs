using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh game for each test: an empty engine world on a clock at zero, the game's singletons
/// dropped, PlayerPrefs in an emptied temporary file (or a given one, to test a reload), and the UI
/// packages bound as the game's start does.
/// </summary>
public static class World
{
    public static void Reset(string prefsFile = null)
    {
        EngineLoop.Reset();
        UnityEngine.Random.InitState(1);
        foreach (Type t in typeof(PanelManager).Assembly.GetTypes())
        {
            if (t.IsGenericTypeDefinition) continue;
            for (Type b = t.BaseType; b != null; b = b.BaseType)
            {
                if (!b.IsGenericType) continue;
                Type def = b.GetGenericTypeDefinition();
                if (def == typeof(Singleton<>))
                    b.GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                else if (def == typeof(SingletonRenvilin<>))
                    b.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(t));
            }
        }
        if (prefsFile == null)
        {
            prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");
            File.Delete(prefsFile);
        }
        PlayerPrefs.FilePath = prefsFile;
        GameBinderInit.GetInstance().BindAll();
    }

    /// <summary>Builds the fish farm as the Pool scene does and runs it until its loading screen has closed.</summary>
    public static void Farm()
    {
        EngineLoop.sceneBuilder = Scenes.Build;
        EngineLoop.LoadScene("Pool");
        EngineLoop.Frame(EngineLoop.FrameStep);
        RunUntil(() => GameObject.Find("NewPoolPanel") == null, 5);
    }

    /// <summary>Runs frames until the condition holds, or fails after the given game time.</summary>
    public static void RunUntil(Func<bool> condition, float seconds)
    {
        double end = Time.time + seconds;
        while (!condition())
        {
            Assert.True(Time.time < end, "the condition did not hold within " + seconds + " s of game time");
            EngineLoop.Frame(EngineLoop.FrameStep);
        }
    }
}
