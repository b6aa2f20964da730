/*
 * Adds UI event routing on top of MediatorBaseMono. InitMediator points the view's button, toggle,
 * slider and dropdown delegates at this mediator's virtual handlers and parents the view under the
 * scene's CanvasScaler. ClearView sets those delegates back to null. Subclasses override the
 * handlers and call base first, so buttons and toggles play the shared sound before their own
 * action.
 */
using Assets.Frame.UIPool;
using PureMVC.Patterns;
using UnityEngine.UI;
/// <summary>
/// 需要用Mono写的中介者请继承此类
/// </summary>
/// <typeparam name="TView"></typeparam>
public abstract class MediatorMono<TView> : MediatorBaseMono<TView>
    where TView : ViewMono
{
    protected MediatorMono(string name) : base(name) { }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void InitMediator()
    {
        base.InitMediator();
        //绑定回调
        View.OnButtonAction = HandButtonByView;
        View.OnToggleAction = HandToggleByView;
        View.OnSliderAction = HandSliderByView;
        View.OnDropDownAction = OnDropDownAction;

        // A CanvasScaler must exist in the scene; passing false for worldPositionStays keeps the
        // view's local layout under its new parent.
        View.transform.SetParent(UnityEngine.Object.FindObjectOfType<CanvasScaler>().transform, false);



    }

    protected virtual void OnDropDownAction(string drpName, int index, string val)
    {
    }

    /// <summary>
    /// 覆写清除，将要删除时执行此函数
    /// </summary>
    public override void ClearView()
    {
        base.ClearView();
        View.OnButtonAction = null;
        View.OnToggleAction = null;
        View.OnSliderAction = null;
        View.OnDropDownAction = null;

    }

    /// <summary>
    /// UIView上按钮触发执行的函数
    /// </summary>
    /// <param name="btnName"></param>
    protected virtual void HandButtonByView(string btnName)
    {
        // Sends Play_Sound with a Play_Sound_Arg for "Button"; the slider and dropdown handlers
        // send nothing.
        SendNotification("Play_Sound", new Play_Sound_Arg("Button", false));

    }
    /// <summary>
    /// UIView上Slider触发执行的函数
    /// </summary>
    /// <param name="sldName"></param>
    protected virtual void HandSliderByView(string sldName, float val)
    {
    }
    /// <summary>
    /// UIView上toggle触发执行的函数
    /// </summary>
    /// <param name="togName"></param>
    protected virtual void HandToggleByView(string togName, bool flag)
    {
        SendNotification("Play_Sound", new Play_Sound_Arg("Button", false));
    }
}
