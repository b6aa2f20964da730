/*
 * Base for mediators whose view is a pooled MonoBehaviour. Registering the mediator spawns the
 * view from UIPool under the view type's name, gets or adds TView on it, and then calls
 * InitMediator, the hook subclasses use to bind callbacks and send their first requests. Removing
 * the mediator hides the view, lets ClearView undo bindings, returns the object to the pool and
 * drops ViewComponent.
 */
using Assets.Frame.UIPool;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 需要用Mono写的中介者请继承此类
/// </summary>
/// <typeparam name="TView"></typeparam>
public abstract class MediatorBaseMono<TView> : Mediator, IMediator, IMediatorMono
    where TView : ViewBaseMono
{
    protected MediatorBaseMono(string name) : base(name) { }


    /// <summary>
    /// 界面
    /// </summary>
    public virtual TView View
    {
        get
        {
            // This yields null once DeleteView has cleared ViewComponent, or if the component is
            // not a TView.
            return ViewComponent as TView;
        }
    }
    /// <summary>
    /// 注册时执行的方法，创建view
    /// </summary>
    public override void OnRegister()
    {
        base.OnRegister();
        CreateView();
    }
    /// <summary>
    /// 将删除时执行的方法，删除view
    /// </summary>
    public override void OnRemove()
    {
        base.OnRemove();
        HideView();
        DeleteView();// 因为销毁时会调用所有服务的onRemove方法所以不用调用各个非全局服务的删除方法
    }
    /// <summary>
    /// 隐藏界面
    /// </summary>
    public virtual void HideView()
    {
        // This guard covers calls made after DeleteView has cleared the view.
        if (View == null)
        {
            return;
        }
        View.HideView();
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public virtual void ShowView()
    {
        if (View == null)
        {
            return;
        }
        View.ShowView();
    }

    /// <summary>
    /// 清除View。
    /// </summary>
    public virtual void ClearView()
    {

    }

    /// <summary>
    /// 删除View。
    /// </summary>
    public virtual void DeleteView()
    {
        // ClearView runs while View is still set, before the object goes back to the pool.
        ClearView();
        UIPool.Instance.DelObj(View.gameObject);
        ViewComponent = null;
    }

    /// <summary>
    /// 生成View对象的过程
    /// </summary>
    protected virtual TView CreateView()
    {
        // The pool key is the type name; for example, a MainView view is spawned under "MainView".
        GameObject obj = UIPool.Instance.Spawn(typeof(TView).Name);
        ViewComponent = GameObjectUtil.GetOrCreateComponent<TView>(obj);
        // InitMediator runs only after ViewComponent is set, so View is usable inside it.
        InitMediator();

        return View;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns></returns>
    protected virtual void InitMediator()
    {

    }

}
