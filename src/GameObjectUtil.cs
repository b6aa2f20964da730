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
}
