/// <summary>
/// Shows a tip message. ShowView and then HideView for the Tip view make sure its mediator has been
/// created; the message is set on the TipViewMediator registered as ViewEnum.Tip. A final ShowView
/// then shows the view again from its hidden state.
/// </summary>
public class ShowTipCommand : MonoCommand
{
    public new const string NAME = EventsEnum.ShowTip;

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        string message = notification.Body as string;
        SendNotification(EventsEnum.ShowView, ViewEnum.Tip);
        SendNotification(EventsEnum.HideView, ViewEnum.Tip);
        TipViewMediator tip = Facade.RetrieveMediator(ViewEnum.Tip) as TipViewMediator;
        if (tip!=null)
        {
            tip.UpdateTipMessage(message);
        }
        SendNotification(EventsEnum.ShowView, ViewEnum.Tip);
    }
}
