// Stands in for Unity's engine: the player loop. Keeps the live objects, sends Awake / OnEnable /
// Start / FixedUpdate / Update / OnDisable / OnDestroy, runs coroutines, applies scene
// loads and destroys queued objects at the end of each frame. The host drives it frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<KeyValuePair<Object, double>> s_DestroyQueue = new List<KeyValuePair<Object, double>>();

        /// <summary>Set by Application.Quit; the host stops when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>True while a scene load waits for the next frame.</summary>
        public static bool LoadPending => SceneManager.LoadPending;

        /// <summary>Set by the host: while true no WheelCollider touches the road.</summary>
        public static bool WheelsLifted { get; set; }

        /// <summary>Loads the first scene at once (no OnLevelWasLoaded, as in Unity).</summary>
        public static void LoadFirstScene(string sceneName)
        {
            SceneManager.Load(sceneName, LoadSceneMode.Single, false);
        }

        /// <summary>One frame of Time.s_FrameDelta (0.02 s): scene loads, Start, FixedUpdate, Update,
        /// coroutines, then the objects destroyed during the frame go.</summary>
        public static void Frame()
        {
            Time.Advance();
            SceneManager.ApplyPendingLoads();
            RunStarts();
            // FixedUpdate goes out exactly once per Frame. Unity instead runs it as many times as
            // whole fixed time steps fit into the time that has passed, which can be none or
            // several.
            Broadcast("FixedUpdate");
            RunStarts();
            Broadcast("Update");
            Coroutines.Tick();
            FlushDestroyQueue();
        }

        /// <summary>Live objects in the loaded scenes, roots in order, each followed by its children.</summary>
        public static IEnumerable<GameObject> AllSceneObjects()
        {
            foreach (GameObject root in s_Roots.ToArray())
                foreach (GameObject go in root.transform.SelfAndDescendants())
                    if (!go.m_Destroyed) yield return go;
        }

        internal static void Register(GameObject go)
        {
            go.m_Scene = SceneManager.SceneForNewObjects();
            s_Roots.Add(go);
        }

        internal static void AddRoot(GameObject go) { if (!s_Roots.Contains(go)) s_Roots.Add(go); }

        internal static void RemoveRoot(GameObject go) { s_Roots.Remove(go); }

        internal static void MoveRootLast(GameObject go)
        {
            if (s_Roots.Remove(go)) s_Roots.Add(go);
        }

        static IEnumerable<Behaviour> LiveBehaviours()
        {
            return AllSceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.m_Components.OfType<Behaviour>().ToArray())
                .ToList();
        }

        static void Broadcast(string message)
        {
            foreach (Behaviour b in LiveBehaviours())
                if (b is MonoBehaviour && b.m_Started && b.isActiveAndEnabled && !b.m_Destroyed)
                    Messages.Send(b, message);
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var pending = LiveBehaviours().Where(b => b is MonoBehaviour && !b.m_Started && b.m_Awoken && b.enabled).ToList();
                if (pending.Count == 0) return;
                foreach (Behaviour b in pending)
                {
                    if (b.m_Started || b.m_Destroyed || !b.isActiveAndEnabled) continue;
                    b.m_Started = true;
                    Messages.Send(b, "Start");
                }
            }
        }

        /// <summary>Sends Awake / OnEnable to the active part of a newly built hierarchy.</summary>
        internal static void Awaken(GameObject go)
        {
            if (go.activeInHierarchy) Activate(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is Behaviour b && c.gameObject.activeInHierarchy) WakeUp(b);
        }

        internal static void ActivityChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            if (now) Activate(go);
            else Deactivate(go);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!b.gameObject.activeInHierarchy || !b.m_Awoken) return;
            if (b.enabled && !b.m_EnableCalled)
            {
                b.m_EnableCalled = true;
                Messages.Send(b, "OnEnable");
            }
            else if (!b.enabled && b.m_EnableCalled)
            {
                b.m_EnableCalled = false;
                Messages.Send(b, "OnDisable");
            }
        }

        static void WakeUp(Behaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                Messages.Send(b, "Awake");
            }
            if (b.enabled && !b.m_EnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
            {
                b.m_EnableCalled = true;
                Messages.Send(b, "OnEnable");
            }
        }

        static void Activate(GameObject root)
        {
            foreach (GameObject go in root.transform.SelfAndDescendants().ToList())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Behaviour b in go.m_Components.OfType<Behaviour>().ToArray())
                {
                    if (b.m_Destroyed || !go.activeInHierarchy) continue;
                    WakeUp(b);
                }
            }
        }

        static void Deactivate(GameObject root)
        {
            foreach (GameObject go in root.transform.SelfAndDescendants().ToList())
            {
                Coroutines.StopFor(go);
                foreach (Behaviour b in go.m_Components.OfType<Behaviour>().ToArray())
                {
                    if (!b.m_EnableCalled) continue;
                    b.m_EnableCalled = false;
                    Messages.Send(b, "OnDisable");
                }
            }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
        }

        static void FlushDestroyQueue()
        {
            var due = s_DestroyQueue.Where(p => p.Value <= Time.s_Time + 1e-6).ToList();
            foreach (var p in due)
            {
                s_DestroyQueue.Remove(p);
                if (p.Key) DestroyNow(p.Key);
            }
        }

        /// <summary>OnDisable and OnDestroy go out, then the object compares equal to null.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.m_Destroyed) return;
                if (go.activeInHierarchy) Deactivate(go);
                var all = go.transform.SelfAndDescendants().ToList();
                foreach (GameObject g in all)
                {
                    Coroutines.StopFor(g);
                    foreach (Behaviour b in g.m_Components.OfType<Behaviour>().ToArray())
                        if (b.m_Awoken) Messages.Send(b, "OnDestroy");
                }
                Transform t = go.transform;
                if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
                s_Roots.Remove(go);
                foreach (GameObject g in all)
                {
                    g.m_Destroyed = true;
                    foreach (Component c in g.m_Components) c.m_Destroyed = true;
                }
            }
            else if (obj is Transform tr)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (obj is Component c)
            {
                if (c.m_Destroyed) return;
                if (c is Behaviour b)
                {
                    if (b.m_EnableCalled)
                    {
                        b.m_EnableCalled = false;
                        Messages.Send(b, "OnDisable");
                    }
                    if (b is MonoBehaviour mb) Coroutines.Stop(mb, x => true);
                    if (b.m_Awoken) Messages.Send(b, "OnDestroy");
                }
                c.m_Destroyed = true;
                c.gameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        /// <summary>Unloads a scene: every root object in it goes.</summary>
        internal static void DestroyScene(Func<GameObject, bool> which)
        {
            foreach (GameObject root in s_Roots.ToArray())
                if (which(root)) DestroyNow(root);
        }
    }
}
