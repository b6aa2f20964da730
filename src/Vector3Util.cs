using UnityEngine;

/// <summary>
/// Vector3工具类
/// </summary>
public static class Vector3Util
{
    /// <summary>
    /// 两个点的距离，不考虑Y轴
    /// </summary>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <returns></returns>
    public static float DistanceNotY(this Vector3 v1, Vector3 v2)
    {
        v1.y = 0;
        v2.y = 0;
        return Vector3.Distance(v1, v2);
    }
}
