// Stands in for Unity's engine: coroutines and their yield instructions (Coroutine, WaitForSeconds,
// WaitWhile, nested IEnumerators).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Runs coroutines as a stack of enumerators: Start pushes the routine and steps it at once,
    /// Step descends into nested IEnumerators and keeps any other yielded value as the wait, and
    /// Tick resumes a coroutine once its frame has passed and that wait is over. An exception is
    /// logged and ends the coroutine, as in Unity; any other yielded object waits one frame.
    /// </summary>
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal double m_WaitUntil;
        internal int m_WaitFrame;
        internal bool m_Done;
    }

    /// <summary>Waits for the given seconds of scaled time (frozen while timeScale is 0).</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    /// <summary>Runs the coroutines: the first step at once, the rest after each frame's Update.</summary>
    internal static class Coroutines
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_Owner = owner, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Running.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (ReferenceEquals(c.m_Owner, owner) && which(c)) Finish(c);
        }

        internal static void StopFor(GameObject go)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (ReferenceEquals(c.m_Owner.m_GameObject, go)) Finish(c);
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            s_Running.Remove(c);
        }

        /// <summary>Resumes every coroutine whose wait is over (not those that yielded this frame).</summary>
        internal static void Tick()
        {
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy) { Finish(c); continue; }
                if (c.m_WaitFrame >= Time.frameCount) continue;
                if (c.m_Wait is WaitForSeconds && Time.s_Time + 1e-6 < c.m_WaitUntil) continue;
                if (c.m_Wait is CustomYieldInstruction y && y.keepWaiting) continue;
                if (c.m_Wait is Coroutine other && !other.m_Done) continue;
                Step(c);
            }
        }

        static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.m_Done) return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                c.m_Wait = current;
                c.m_WaitFrame = Time.frameCount;
                if (current is WaitForSeconds w) c.m_WaitUntil = Time.s_Time + w.m_Seconds;
                return;
            }
        }
    }
}
