// Stands in for Unity's engine: the serialized scenes and prefabs, in their plainest form. Reads
// layout files, one object a line, two spaces of indent a level:
//     ~Name #Tag: Component Component(field=value; field=value)
// "~" starts the object inactive; "#Tag" and ": components" are optional; "//" lines are comments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Layout
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        static bool s_AllLoaded;

        internal static string ResourceFile(string path)
        {
            return Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".txt");
        }

        internal static string SceneFile(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "Assets", "Scenes", name + ".txt");
        }

        internal static GameObject LoadPrefab(string path)
        {
            List<GameObject> roots = Build(ResourceFile(path), "Resources/" + path, true);
            if (roots.Count > 1) Debug.LogError("Layout Resources/" + path + ": a prefab has one root object; the first is used");
            return roots.FirstOrDefault();
        }

        internal static List<GameObject> LoadScene(string name)
        {
            string file = SceneFile(name);
            return File.Exists(file) ? Build(file, "Scenes/" + name, false) : new List<GameObject>();
        }

        sealed class Pending
        {
            internal Component Component;
            internal string Args;
            internal int Line;
        }

        static List<GameObject> Build(string file, string label, bool template)
        {
            var roots = new List<GameObject>();
            var stack = new List<GameObject>();
            var pending = new List<Pending>();
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd();
                string text = line.TrimStart(' ');
                if (text.Length == 0 || text.StartsWith("//")) continue;
                int depth = (line.Length - text.Length) / 2;
                if (depth > stack.Count)
                {
                    Error(label, i + 1, "indent deeper than one level below its parent");
                    depth = stack.Count;
                }

                string head = text, comps = "";
                int colon = IndexAtDepthZero(text, ':');
                if (colon >= 0)
                {
                    head = text.Substring(0, colon);
                    comps = text.Substring(colon + 1);
                }
                bool inactive = head.StartsWith("~");
                if (inactive) head = head.Substring(1);
                string tag = null;
                int hash = head.IndexOf('#');
                if (hash >= 0)
                {
                    tag = head.Substring(hash + 1).Trim();
                    head = head.Substring(0, hash);
                }
                var specs = SplitComponents(comps);

                var go = new GameObject(head.Trim(), template, specs.Any(s => s.Key == "RectTransform"));
                if (tag != null) go.tag = tag;
                if (inactive) go.m_ActiveSelf = false;
                if (depth > 0) go.transform.SetParent(stack[depth - 1].transform, false);
                else roots.Add(go);
                stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);

                foreach (var spec in specs)
                {
                    Type type = FindType(spec.Key);
                    if (type == null)
                    {
                        Error(label, i + 1, "no component type " + spec.Key);
                        continue;
                    }
                    Component c;
                    if (typeof(Transform).IsAssignableFrom(type))
                    {
                        c = go.transform;
                    }
                    else
                    {
                        c = (Component)Activator.CreateInstance(type, true);
                        go.Attach(c);
                    }
                    if (spec.Value != null) pending.Add(new Pending { Component = c, Args = spec.Value, Line = i + 1 });
                }
            }
            foreach (Pending p in pending)
            {
                foreach (string arg in SplitAtDepthZero(p.Args, ';'))
                {
                    if (arg.Trim().Length == 0) continue;
                    int eq = arg.IndexOf('=');
                    if (eq < 0)
                    {
                        Error(label, p.Line, "expected field=value in '" + arg.Trim() + "'");
                        continue;
                    }
                    try
                    {
                        SetMember(p.Component, arg.Substring(0, eq).Trim(), arg.Substring(eq + 1).Trim(), roots);
                    }
                    catch (Exception e)
                    {
                        Error(label, p.Line, p.Component.GetType().Name + "." + arg.Trim() + ": " + (e.InnerException ?? e).Message);
                    }
                }
            }
            return roots;
        }

        static void Error(string label, int line, string message)
        {
            Debug.LogError("Layout " + label + ":" + line + ": " + message);
        }

        static int IndexAtDepthZero(string s, char c)
        {
            int depth = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == c && depth == 0) return i;
            }
            return -1;
        }

        static List<string> SplitAtDepthZero(string s, char c)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == c && depth == 0)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        /// <summary>"A B(x=1; y=2)" gives (A, null), (B, "x=1; y=2").</summary>
        static List<KeyValuePair<string, string>> SplitComponents(string s)
        {
            var list = new List<KeyValuePair<string, string>>();
            int i = 0;
            while (i < s.Length)
            {
                if (char.IsWhiteSpace(s[i])) { i++; continue; }
                int start = i;
                while (i < s.Length && !char.IsWhiteSpace(s[i]) && s[i] != '(') i++;
                string name = s.Substring(start, i - start);
                string args = null;
                if (i < s.Length && s[i] == '(')
                {
                    int depth = 0, open = i;
                    for (; i < s.Length; i++)
                    {
                        if (s[i] == '(') depth++;
                        else if (s[i] == ')' && --depth == 0) break;
                    }
                    args = s.Substring(open + 1, Math.Min(i, s.Length) - open - 1);
                    i++;
                }
                list.Add(new KeyValuePair<string, string>(name, args));
            }
            return list;
        }

        /// <summary>A component type by its simple (or full) name, in every assembly of the program.</summary>
        internal static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out Type found)) return found;
            found = Search(name);
            if (found == null && !s_AllLoaded)
            {
                s_AllLoaded = true;
                foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                {
                    try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); }
                    catch (Exception) { }
                }
                found = Search(name);
            }
            s_Types[name] = found;
            return found;
        }

        static Type Search(string name)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .OrderBy(a => a == typeof(Object).Assembly ? 0 : a.GetName().Name == "Assembly-CSharp" ? 1 : 2);
            foreach (Assembly a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                Type t = types.FirstOrDefault(x => (x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract);
                if (t != null) return t;
            }
            return null;
        }

        static void SetMember(Component c, string member, string raw, List<GameObject> roots)
        {
            Type type = c.GetType();
            // Only public fields and public settable properties can be set from a layout line, and
            // a setter runs when a property is set. A public readonly or [NonSerialized] field is
            // written as well. Unity's scene data instead sets exactly the serialized fields,
            // private [SerializeField] ones included, and never goes through properties.
            FieldInfo f = type.GetField(member, BindingFlags.Instance | BindingFlags.Public);
            if (f != null)
            {
                f.SetValue(c, Convert(raw, f.FieldType, roots));
                return;
            }
            PropertyInfo p = type.GetProperty(member, BindingFlags.Instance | BindingFlags.Public);
            if (p != null && p.GetSetMethod() != null)
            {
                p.SetValue(c, Convert(raw, p.PropertyType, roots));
                return;
            }
            throw new MissingMemberException("no public field or settable property");
        }

        /// <summary>Text to a value of the member's type: numbers, bools, lists split on commas,
        /// "@Root/Child" references, asset placeholders by name.</summary>
        static object Convert(string raw, Type t, List<GameObject> roots)
        {
            if (t == typeof(string)) return raw;
            if (t == typeof(bool))
            {
                string v = raw.ToLowerInvariant();
                return v == "true" || v == "on" || v == "1";
            }
            if (t.IsPrimitive) return System.Convert.ChangeType(raw, t, CultureInfo.InvariantCulture);
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = raw.Length == 0 ? new List<object>() : raw.Split(',').Select(x => Convert(x.Trim(), element, roots)).ToList();
                if (t.IsArray)
                {
                    Array a = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                    return a;
                }
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in items) list.Add(item);
                return list;
            }
            if (raw == "null") return null;
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (raw.StartsWith("@")) return Resolve(raw.Substring(1), t, roots);
                if (typeof(GameObject).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t))
                    throw new FormatException("a reference is written @Root/Child/...");
                // An asset reference becomes a new, empty object of the member's type that carries
                // only the written name. A Unity scene instead points at the stored asset with all
                // its data.
                var asset = (Object)Activator.CreateInstance(t, true);
                asset.name = raw;
                return asset;
            }
            ConstructorInfo ctor = t.GetConstructor(new[] { typeof(string) });
            if (ctor != null) return ctor.Invoke(new object[] { raw });
            throw new FormatException("cannot read a " + t.Name + " from '" + raw + "'");
        }

        static object Resolve(string path, Type t, List<GameObject> roots)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            GameObject root = roots.FirstOrDefault(r => r.name == parts[0]);
            Transform target = root == null ? null : parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
            if (target == null) throw new ArgumentException("no object @" + path);
            if (t == typeof(GameObject) || t == typeof(Object)) return target.gameObject;
            if (t == typeof(Transform)) return target;
            Component c = target.gameObject.GetComponent(t);
            if (c == null) throw new ArgumentException("@" + path + " has no " + t.Name);
            return c;
        }
    }
}
