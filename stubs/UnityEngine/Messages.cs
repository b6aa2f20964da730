// Stands in for Unity's engine: delivery of script messages (Awake, Start, Update, OnTriggerEnter...)
// to methods found by name whatever their access, inherited ones included.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, MethodInfo> s_Cache = new Dictionary<string, MethodInfo>();

        /// <summary>The most derived method of that name taking argc parameters.</summary>
        internal static MethodInfo Find(Type type, string name, int argc)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + argc;
            if (s_Cache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                found = t.GetMethods(Flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition);
                if (found != null) break;
            }
            s_Cache[key] = found;
            return found;
        }

        /// <summary>Calls the message if the component has it; an exception is logged, as Unity does.</summary>
        internal static bool Send(Component target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }
    }
}
