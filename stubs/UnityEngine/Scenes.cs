// Part of the engine stand-in for Unity (see README): scenes. SetBuildScenes is host-facing: there
// are no scene files, so a scene that loads starts empty.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static string[] buildScenes = new string[0];
        static int active = -1;
        static int? requested;

        /// <summary>The scene names in build order; the first is open.</summary>
        public static void SetBuildScenes(params string[] names)
        {
            buildScenes = names;
            active = 0;
        }

        internal static void Reset()
        {
            buildScenes = new string[0];
            active = -1;
            requested = null;
        }

        public static Scene GetActiveScene() =>
            new Scene { name = active < 0 ? "" : buildScenes[active], buildIndex = active };

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildScenes.Length)
                Debug.LogError($"Cannot load scene: build index {sceneBuildIndex} is not in the build settings");
            else
                requested = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            int index = Array.IndexOf(buildScenes, sceneName);
            if (index < 0)
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
            else
                requested = index;
        }

        public static void LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(sceneBuildIndex, mode);

        /// <summary>At the end of the frame: the objects of the scene left are destroyed.</summary>
        internal static void Apply()
        {
            if (requested == null)
                return;
            foreach (GameObject go in Engine.objects.ToArray())
                Engine.DestroyNow(go);
            active = requested.Value;
            requested = null;
            Engine.loaded = false;
        }
    }
}
