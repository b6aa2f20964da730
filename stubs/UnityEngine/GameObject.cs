// Stands in for Unity's engine: UnityEngine.GameObject (name, tag, active state, components, Find).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_Template;           // part of a loaded prefab: not in any scene
        internal SceneData m_Scene;         // for root objects

        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool template, bool rect)
        {
            this.name = name;
            m_Template = template;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!template) EngineLoop.Register(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform => m_Transform;

        public bool activeSelf => m_ActiveSelf;

        /// <summary>Active itself and all its parents, and in a scene (prefabs never are).</summary>
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                    if (t.m_Parent == null && t.m_GameObject.m_Template) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            EngineLoop.ActivityChanged(this, was);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return m_Transform;
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            EngineLoop.ComponentAdded(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            Serialization.FillEmptyArrays(c);
            m_Components.Add(c);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            return m_Components.FirstOrDefault(c => !c.m_Destroyed && type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

        public Component[] GetComponents(Type type)
        {
            return m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        /// <summary>This object and its children, depth first; inactive ones only when asked.</summary>
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            foreach (GameObject go in m_Transform.SelfAndDescendants())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                list.AddRange(go.GetComponents(type));
            }
            return list.ToArray();
        }

        /// <summary>Calls the method of that name (any access) on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour b in m_Components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.m_Destroyed) continue;
                received |= (value != null && Messages.Send(b, methodName, value)) || Messages.Send(b, methodName);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>An active object of that name in the loaded scenes.</summary>
        public static GameObject Find(string name)
        {
            // The name is only compared as a whole. Unity's GameObject.Find also reads a name
            // containing '/' as a path down the hierarchy.
            return EngineLoop.AllSceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just gives no objects here (null from FindWithTag). Unity
            // throws a UnityException for a tag missing from the tag list.
            return EngineLoop.AllSceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }
}
