/*
 * Answers the controller view with ControllerProxy's first ControllerDB record, wrapped in
 * ControllerView_Data. When the proxy holds no records, FirstOrDefault gives null and that null is
 * sent on.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_ControllerView_Data_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_ControllerView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        var p = GetProxy<ControllerProxy>();
        var newData = new ControllerView_Data {ControllerDb = p.FirstOrDefault()};
        SendNotification("Response_ControllerView_Data", newData);
    }
}
