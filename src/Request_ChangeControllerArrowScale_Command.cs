/*
 * Stores the float in the notification body as ControllerProxy's arrow scale. The body must be a
 * boxed float, because unboxing an int or double throws.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_ChangeControllerArrowScale_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_ChangeControllerArrowScale";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        var scale = (float) notification.Body;
        var p = GetProxy<ControllerProxy>();
        p.ArrowScale = scale;
    }
}
