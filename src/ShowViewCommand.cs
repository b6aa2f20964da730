/*
 * Shows the view named in the body. It fetches or creates the view's mediator through
 * MediatorProxy, marks the view shown, then calls ShowView. Unlike HideViewCommand it needs no
 * existing instance, and it returns quietly when the proxy or mediator is missing.
 */
using Assets.Game.Scripts.Model.Proxy;

public class ShowViewCommand : MonoCommand
{
    public new const string NAME = EventsEnum.ShowView;
        
    public override void Execute(PureMVC.Interfaces.INotification notification) 
    {
        base.Execute(notification);

        string viewName = notification.Body as string;
        var mediatorProxy = Facade.RetrieveProxy(MediatorProxy.NAME) as MediatorProxy;
        if (mediatorProxy==null)
        {
            return;
        }

        IMediatorMono mediator = mediatorProxy.GetOrCreateInstance(viewName);
        if (mediator == null)
        {
            return;
        }

        // Recording true first lets NegationViewCommand pick HideView on the next toggle.
        mediatorProxy.SetViewShowState(viewName, true);
        mediator.ShowView();
    }

}
