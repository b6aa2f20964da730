// Stands in for Unity's engine: UnityEngine.MonoBehaviour (scripts and their coroutines).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            return Coroutines.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        /// <summary>Starts the IEnumerator method of that name (any access); StopCoroutine(name) ends it.</summary>
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value == null ? 0 : 1);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, value == null ? new object[0] : new[] { value });
            return Coroutines.Start(this, routine, methodName);
        }

        /// <summary>
        /// There is no StopCoroutine overload for an IEnumerator or a Coroutine, which Unity's
        /// MonoBehaviour offers.
        /// </summary>
        public void StopCoroutine(string methodName) { Coroutines.Stop(this, c => c.m_MethodName == methodName); }

        public void StopAllCoroutines() { Coroutines.Stop(this, c => true); }
    }
}
