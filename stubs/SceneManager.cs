// Stand-in for Unity's scene loading, not Unity itself.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single }

public static class SceneManager
{
    // The build settings: the scenes the host can build, by name.
    public static Dictionary<string, Action> scenes = new();
    public static string loaded;

    public static void LoadScene(string sceneName, LoadSceneMode mode)
    {
        if (!scenes.TryGetValue(sceneName, out var build))
        {
            Console.WriteLine($"error: scene '{sceneName}' is not in the build settings");
            return;
        }
        Engine.Unload();
        loaded = sceneName;
        build();
    }
}
