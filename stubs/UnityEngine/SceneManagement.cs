// Stands in for Unity's engine: UnityEngine.SceneManagement (Scene, SceneManager, LoadSceneMode).
// A scene's contents come from its layout file Assets/Scenes/<name>.txt; a scene without one is empty.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    internal sealed class SceneData
    {
        internal string m_Name;
        /// <summary>Scenes are numbered in the order they are first loaded (WelcomeScene is 0).</summary>
        internal int m_BuildIndex;
        internal bool m_Loaded;
    }

    /// <summary>
    /// Has no buildIndex, path or GetRootGameObjects, which Unity's Scene offers.
    /// </summary>
    public struct Scene
    {
        internal readonly SceneData m_Data;

        internal Scene(SceneData data) { m_Data = data; }

        public string name => m_Data?.m_Name;

        public bool isLoaded => m_Data != null && m_Data.m_Loaded;

        public bool IsValid() { return m_Data != null; }

        public static bool operator ==(Scene a, Scene b) { return a.m_Data == b.m_Data; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Data != b.m_Data; }
        public override bool Equals(object o) { return o is Scene s && s == this; }
        public override int GetHashCode() { return m_Data != null ? m_Data.GetHashCode() : 0; }
    }

    /// <summary>
    /// Offers no sceneLoaded or sceneUnloaded events and no LoadSceneAsync, which Unity's
    /// SceneManager has.
    /// </summary>
    public static class SceneManager
    {
        static readonly List<SceneData> s_Loaded = new List<SceneData>();
        static readonly Dictionary<string, int> s_BuildIndex = new Dictionary<string, int>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> s_Pending = new List<KeyValuePair<string, LoadSceneMode>>();
        static readonly SceneData s_DontDestroyScene = new SceneData { m_Name = "DontDestroyOnLoad", m_BuildIndex = -1, m_Loaded = true };
        static SceneData s_Active;
        static SceneData s_Building;

        public static Scene GetActiveScene() { return new Scene(s_Active); }

        public static Scene GetSceneByName(string name)
        {
            return new Scene(s_Loaded.FirstOrDefault(s => s.m_Name == name));
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid()) throw new ArgumentException("SceneManager.SetActiveScene failed; invalid scene");
            if (!scene.isLoaded) return false;
            s_Active = scene.m_Data;
            return true;
        }

        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // Unity refuses a scene name missing from the build settings; here any name is queued,
            // and a scene with no layout file loads empty.
            s_Pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
        }

        internal static bool LoadPending => s_Pending.Count > 0;

        internal static SceneData SceneForNewObjects() { return s_Building ?? s_Active; }

        internal static void MarkDontDestroy(GameObject root) { root.m_Scene = s_DontDestroyScene; }

        internal static void ApplyPendingLoads()
        {
            while (s_Pending.Count > 0)
            {
                var p = s_Pending[0];
                s_Pending.RemoveAt(0);
                Load(p.Key, p.Value, true);
            }
        }

        /// <summary>Single unloads every scene (objects kept by DontDestroyOnLoad stay); then the
        /// scene's objects are built and woken, and OnLevelWasLoaded goes to every live script.</summary>
        internal static void Load(string sceneName, LoadSceneMode mode, bool sendLevelLoaded)
        {
            if (mode == LoadSceneMode.Single)
            {
                EngineLoop.DestroyScene(g => g.m_Scene != s_DontDestroyScene);
                foreach (SceneData old in s_Loaded) old.m_Loaded = false;
                s_Loaded.Clear();
            }
            if (!s_BuildIndex.ContainsKey(sceneName)) s_BuildIndex[sceneName] = s_BuildIndex.Count;
            var scene = new SceneData { m_Name = sceneName, m_BuildIndex = s_BuildIndex[sceneName] };
            s_Loaded.Add(scene);
            if (mode == LoadSceneMode.Single || s_Active == null || !s_Active.m_Loaded) s_Active = scene;
            List<GameObject> roots;
            s_Building = scene;
            try
            {
                roots = Layout.LoadScene(sceneName);
            }
            finally
            {
                s_Building = null;
            }
            scene.m_Loaded = true;
            foreach (GameObject root in roots) EngineLoop.Awaken(root);
            if (!sendLevelLoaded) return;
            foreach (GameObject go in EngineLoop.AllSceneObjects().ToList())
            {
                if (!go.activeInHierarchy) continue;
                foreach (MonoBehaviour b in go.m_Components.OfType<MonoBehaviour>().ToArray())
                    if (!b.m_Destroyed && b.enabled) Messages.Send(b, "OnLevelWasLoaded", scene.m_BuildIndex);
            }
        }
    }
}
