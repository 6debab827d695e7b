// Stand-in for the Unity player's scene loading: each scene of the game is built as Unity would
// load it, its root objects made in order from prefab placeholders (objects, components, inspector
// fields). Awake runs as each is made; Start runs in the same order on the first frame.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>The root objects of each scene, in the order they are made.</summary>
    private static readonly Dictionary<string, string[]> s_scenes = new Dictionary<string, string[]>
    {
        // The start class, which opens the logo or the hub.
        { "Main", new[] { "Scenes/Main/GameStart" } },
        // FishSceneStartUI before GameCamera: its Start creates FishMainPanel, which
        // PoolSceneManager's Start looks up; PoolSceneManager's Awake has run by then.
        { "Pool", new[] { "modelPref/House/House", "modelPref/House/House2", "modelPref/House/House3",
            "modelPref/Car/car1", "modelPref/Car/car2", "modelPref/Car/car3",
            "Scenes/Pool/FishSceneStartUI", "Scenes/Pool/GameCamera" } },
        // LevelRunner: the player's stand-in for the level runner, which the game lacks.
        { "Game", new[] { "Scenes/Game/Water", "Scenes/Game/LevelOption", "Scenes/Game/LevelRunner" } },
        { "SxTest", new[] { "Scenes/SxTest/SxTest" } },
    };

    /// <summary>Builds the named scene into the empty world (EngineLoop.sceneBuilder).</summary>
    public static void Build(string name)
    {
        if (!s_scenes.TryGetValue(name, out string[] roots))
        {
            Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build.");
            return;
        }
        foreach (string path in roots)
        {
            GameObject prefab = Resources.Load<GameObject>(path);
            if (prefab == null)
            {
                Debug.LogError("Scene '" + name + "': no prefab at " + path);
                continue;
            }
            ((GameObject)Object.Instantiate(prefab)).name = prefab.name;
        }
    }
}
