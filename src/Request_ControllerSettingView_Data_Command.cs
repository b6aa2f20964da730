/*
 * Answers the controller settings view with ControllerProxy's first ControllerDB record, wrapped
 * in ControllerSettingView_Data. When the proxy holds no records, FirstOrDefault gives null and
 * that null is sent on.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;

public class Request_ControllerSettingView_Data_Command : MonoCommand, PureMVC.Interfaces.ICommand
{
    public new const string NAME = "Request_ControllerSettingView_Data";

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        var p = GetProxy<ControllerProxy>();
        var newData = new ControllerSettingView_Data {ControllerDb = p.FirstOrDefault()};
        SendNotification("Response_ControllerSettingView_Data", newData);
    }
}
