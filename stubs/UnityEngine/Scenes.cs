// A plain stand-in for the Unity engine: scenes and UI text.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex, string name);

    // Scenes in build order; a load happens at the end of the frame.
    public static class SceneManager
    {
        public static readonly List<(string name, Action build)> scenes = new();
        internal static int active;
        internal static int? pending;

        public static Scene GetActiveScene() => new(active, scenes[active].name);
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
        public static void LoadScene(string sceneName) => pending = scenes.FindIndex(s => s.name == sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
