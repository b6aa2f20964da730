// Stands in for Unity's engine: UnityEngine.Transform and RectTransform (hierarchy, child order,
// local and world position and rotation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; } = Vector3.zero;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles => rotation.eulerAngles;


        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return m_Parent != null ? m_Parent.TransformPoint(v) : v;
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_Parent != null) p = m_Parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotation) * (p - localPosition);
            Vector3 s = localScale;
            return new Vector3(s.x != 0 ? v.x / s.x : 0, s.y != 0 ? v.y / s.y : 0, s.z != 0 ? v.z / s.z : 0);
        }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void LookAt(Transform target)
        {
            if (target != null) LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        /// <summary>Moves under p as its last child; worldPositionStays keeps the world position and rotation.</summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            for (Transform t = p; t != null; t = t.m_Parent)
                if (t == this) return;
            GameObject go = gameObject;
            bool wasActive = go.activeInHierarchy;
            Vector3 pos = position;
            Quaternion rot = rotation;
            SceneManagement.SceneData scene = root.gameObject.m_Scene;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else EngineLoop.RemoveRoot(go);
            m_Parent = p;
            if (p != null)
            {
                p.m_Children.Add(this);
            }
            else
            {
                go.m_Scene = scene;
                if (!go.m_Template) EngineLoop.AddRoot(go);
            }
            // Only world position and rotation are restored here, while Unity also adjusts
            // localScale so that the world scale stays the same.
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            EngineLoop.ActivityChanged(go, wasActive);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.m_Children)
                    if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        /// <summary>Moves to the end of its parent's children (or of the root objects).</summary>
        public void SetAsLastSibling()
        {
            if (m_Parent == null)
            {
                EngineLoop.MoveRootLast(gameObject);
                return;
            }
            m_Parent.m_Children.Remove(this);
            m_Parent.m_Children.Add(this);
        }

        public IEnumerator GetEnumerator() { return new List<Transform>(m_Children).GetEnumerator(); }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return gameObject;
            foreach (Transform c in m_Children.ToArray())
                foreach (GameObject g in c.SelfAndDescendants())
                    yield return g;
        }
    }

    /// <summary>
    /// RectTransform adds nothing to Transform in this stub, while Unity's carries anchors, pivot
    /// and size for UI layout.
    /// </summary>
    public sealed class RectTransform : Transform { }
}
