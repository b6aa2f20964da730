using UnityEngine;

/// <summary>
/// string工具类
/// </summary>
public static class StringUtil
{
    /// <summary>
    /// 转换为INT类型
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int ToInt(this string str)
    {
        int n;
        int.TryParse(str, out n);
        return n;
    }

    /// <summary>
    /// 转换为Bool类型
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool ToBool(this string str)
    {
        bool n;
        bool.TryParse(str, out n);
        return n;
    }

    /// <summary>
    /// 转换为LONG类型
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static long ToLong(this string str)
    {
        long n;
        long.TryParse(str, out n);
        return n;
    }

    /// <summary>
    /// 转换为Float类型
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static float ToFloat(this string str)
    {
        float n;
        float.TryParse(str, out n);
        return n;
    }
}
