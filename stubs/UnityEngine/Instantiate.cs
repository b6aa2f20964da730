// Stands in for Unity's engine: serialized fields and Object.Instantiate (deep copy of a hierarchy
// with its components' serialized fields; references inside the copy point into the copy).
#pragma warning disable SYSLIB0050 // Unity's own rules of what is serialized follow the [Serializable] and [NonSerialized] markers
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The fields Unity serializes: public or [SerializeField], not static, readonly,
        /// [NonSerialized] or delegates.</summary>
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsLiteral) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!IsSerializable(f.FieldType)) continue;
                    yield return f;
                }
            }
        }

        static bool IsSerializable(Type t)
        {
            // Nested collections such as int[][] or List<List<int>> count as serialized here and
            // are copied by Instantiate. Unity's serializer skips fields of those types.
            if (t.IsArray) return IsSerializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsGenericType) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType) return t.Assembly == typeof(Object).Assembly || (t.Attributes & TypeAttributes.Serializable) != 0;
            return (t.Attributes & TypeAttributes.Serializable) != 0;
        }

        /// <summary>Serialized arrays and lists are never null, as after Unity's deserialization.</summary>
        internal static void FillEmptyArrays(object target)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                if (f.GetValue(target) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(target, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(target, Activator.CreateInstance(f.FieldType));
            }
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            // A null nested [Serializable] object stays null in the copy. Unity's serializer
            // stores no null for such plain classes, so its copy gets a new default instance
            // instead.
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            if (v is Array a)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list)
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            // The clone takes the value's runtime type. Outside [SerializeReference], Unity
            // serializes such a field by its declared type, so a derived instance would come back
            // as the base class.
            object clone = Activator.CreateInstance(t, true);
            CopyFields(v, clone, map);
            return clone;
        }
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, bool usePosRot, Vector3 pos, Quaternion rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var asset = (Object)Activator.CreateInstance(original.GetType(), true);
                Serialization.CopyFields(original, asset, new Dictionary<Object, Object>());
                asset.name = original.name + "(Clone)";
                return asset;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, null, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform))
                    Serialization.CopyFields(c, pair.Value, map);
            root.name = source.name + "(Clone)";
            if (usePosRot)
            {
                root.transform.position = pos;
                root.transform.rotation = rot;
            }
            EngineLoop.Awaken(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false, src.transform is RectTransform);
            go.tag = src.tag;
            go.m_ActiveSelf = src.m_ActiveSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            Transform t = go.transform, st = src.transform;
            if (parent != null) t.SetParent(parent, false);
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in st.m_Children.ToArray())
                CloneTree(child.gameObject, t, map);
            return go;
        }
    }
}
