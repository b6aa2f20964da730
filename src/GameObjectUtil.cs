using UnityEngine;

/// <summary>
/// GameObject工具类
/// </summary>
public static class GameObjectUtil
{
    /// <summary>
    /// 如果没有该组件，添加之
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static T GetOrCreateComponent<T>(this GameObject obj) where T : MonoBehaviour
    {
        T t = obj.GetComponent<T>();
        if (null == t)
        {
            t = obj.AddComponent<T>();
        }
        return t;
    }

    /// <summary>
    /// 深度查找子物体(包括未激活的)，返回第一个同名的Transform，没有则返回null
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static Transform DeepFindChildTransformByName(GameObject obj, string name)
    {
        // GetComponentsInChildren lists the object itself first, then its descendants in hierarchy
        // order.
        Transform[] children = obj.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in children)
        {
            if (child != obj.transform && child.name == name)
            {
                return child;
            }
        }
        return null;
    }
}
