/*
 * Switches the control scheme: the body, a boxed int, is cast to ControllerEnum and stored on
 * ControllerProxy, and then Request_NormalSettingView_Data is sent so that view's data is
 * requested again.
 */
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_ChangeControllerType_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_ChangeControllerType";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        var type =(ControllerEnum)((int) notification.Body);
        var p = GetProxy<ControllerProxy>();
        p.ControllerEnum = type;
        SendNotification("Request_NormalSettingView_Data");
    }
}
