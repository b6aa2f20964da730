/*
 * Handles HideView, whose body is a view name. It returns quietly when the MediatorProxy, an
 * existing instance for that name or its mediator is missing; otherwise it marks the view hidden
 * and tells the mediator to hide.
 */
using Assets.Game.Scripts.Model.Proxy;

public class HideViewCommand : MonoCommand
{
    public new const string NAME = EventsEnum.HideView;
        
    public override void Execute(PureMVC.Interfaces.INotification notification) 
    {
        base.Execute(notification);

        string viewName = notification.Body as string;
        var mediatorProxy = Facade.RetrieveProxy(MediatorProxy.NAME) as MediatorProxy;
        if (mediatorProxy == null)
        {
            return;
        }

        // Checked before GetOrCreateInstance, so that call is reached only for a view that already
        // has an instance.
        if (!mediatorProxy.HasViewInstance(viewName))
        {
            return;
        }

        IMediatorMono mediator = mediatorProxy.GetOrCreateInstance(viewName);
        if (mediator == null)
        {
            return;
        }

        // State is stored before HideView runs, so NegationViewCommand later reads false for this
        // view.
        mediatorProxy.SetViewShowState(viewName, false);
        mediator.HideView();
    }

    void SaveData(string view)
    {
    }
}
