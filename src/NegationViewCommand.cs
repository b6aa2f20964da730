/*
 * Toggles the view named by the body by re-sending ShowView or HideView, so ShowViewCommand and
 * HideViewCommand do the work. Nothing happens if the MediatorProxy is not registered.
 */
using Assets.Game.Scripts.Model.Proxy;

public class NegationViewCommand : MonoCommand
{
    public new const string NAME = EventsEnum.NegationView;

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);

        string viewName = notification.Body as string;
        var mediatorProxy = Facade.RetrieveProxy(MediatorProxy.NAME) as MediatorProxy;
        if (mediatorProxy == null)
        {
            return;
        }

        // Example: the first toggle of "Shop" finds no instance and sends ShowView; the next finds
        // it marked shown and sends HideView.
        if (!mediatorProxy.HasViewInstance(viewName))
        {
            SendNotification(EventsEnum.ShowView, viewName);
        }
        else
        {
            SendNotification(mediatorProxy.GetViewShowState(viewName) ? EventsEnum.HideView : EventsEnum.ShowView, viewName);
        }
    }
}
