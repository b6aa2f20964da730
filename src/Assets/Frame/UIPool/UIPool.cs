using System.Collections.Generic;
using UnityEngine;

namespace Assets.Frame.UIPool
{
    /// <summary>
    /// A pool of UI objects, made from Resources "UI/" + name. Unspawn puts one back for reuse,
    /// DelObj destroys it.
    /// </summary>
    public class UIPool : Singleton<UIPool>
    {
        /// <summary>
        /// Every object the pool made, with the name it was spawned under.
        /// </summary>
        private Dictionary<GameObject, string> objNames = new Dictionary<GameObject, string>();

        /// <summary>
        /// Objects put back by Unspawn, waiting to be reused.
        /// </summary>
        private List<GameObject> freeObjs = new List<GameObject>();

        public GameObject Spawn(string name)
        {
            GameObject obj = freeObjs.Find(m => objNames[m] == name);
            if (obj != null)
            {
                freeObjs.Remove(obj);
                obj.SetActive(true);
                return obj;
            }
            obj = Object.Instantiate(Resources.Load<GameObject>("UI/" + name));
            objNames.Add(obj, name);
            return obj;
        }

        public void Unspawn(GameObject obj)
        {
            obj.SetActive(false);
            if (!freeObjs.Contains(obj))
            {
                freeObjs.Add(obj);
            }
        }

        public void DelObj(GameObject obj)
        {
            objNames.Remove(obj);
            freeObjs.Remove(obj);
            Object.Destroy(obj);
        }

        public void DelAllObj()
        {
            foreach (var obj in objNames.Keys)
            {
                Object.Destroy(obj);
            }
            objNames.Clear();
            freeObjs.Clear();
        }
    }
}
