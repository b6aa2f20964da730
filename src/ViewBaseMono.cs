/*
 * Base for every top-level UI view. Unity's Awake and Start call the InitViewAwake and
 * InitViewStart hooks. ShowView and HideView only toggle the GameObject when its state actually
 * changes. GetObjScript finds a component through a GameObject named after its type.
 */
using UnityEngine;
/// <summary>
/// UI界面(统一处理UI界面的显示),所有显示在第一线的UI界面(必须如此)都要继承此界面
/// </summary>
public abstract class ViewBaseMono : MonoBehaviour
{
    protected virtual void Awake()
    {
        InitViewAwake();
    }

    protected virtual void Start()
    {
        InitViewStart();
    }
    /// <summary>
    /// 进入Awake时初始化UI属性
    /// </summary>
    protected virtual void InitViewAwake()
    {
    }
    /// <summary>
    /// 进入Start时初始化UI属性
    /// </summary>
    protected virtual void InitViewStart()
    {
    }

    /// <summary>
    /// 基类显示Object
    /// </summary>
    public virtual void ShowView()
    {
        // Views that are already active keep their sibling order; only a view being switched on is
        // moved to the end.
        if (!gameObject.activeSelf)
        {
            transform.SetAsLastSibling();//使用此特别指定的Index显示物体永远保证总是显示在最后面(类似于ps的逐层盖过去)
            gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 基类隐藏Object
    /// </summary>
    public virtual void HideView()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 根据物体的名字得到脚本(最好为我们需要的组件添加高度的识别英语名字加以区分)
    /// </summary>
    /// <typeparam name="T">实际的脚本类型</typeparam>
    /// <returns></returns>
    protected virtual T GetObjScript<T>() where T : MonoBehaviour
    {
        T script = null;
        // GameObject.Find only sees active objects. If none is named after T, any loaded T is
        // taken instead, and a named object without T gets one added.
        GameObject obj = GameObject.Find(typeof(T).Name);
        if (obj == null)
        {
            script = FindObjectOfType<T>();
        }
        else
        {
            script = GameObjectUtil.GetOrCreateComponent<T>(obj);
        }
        return script;
    }
}
