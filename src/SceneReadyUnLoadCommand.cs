/*
 * Before a scene is replaced, deletes every mediator instance tracked by MediatorProxy and empties
 * the UIPool singleton. A missing SceneArg body or MediatorProxy makes it return without clearing
 * anything.
 */
using Assets.Frame.UIPool;
using Assets.Game.Scripts.Model.Proxy;

public class SceneReadyUnLoadCommand : MonoCommand
{
    public new const string NAME = EventsEnum.SceneReadyUnLoad;
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        SceneArg sceneArg = notification.Body as SceneArg;
        if (sceneArg ==null)
        {
            return;
        }

        var mediatorProxy = Facade.RetrieveProxy(MediatorProxy.NAME) as MediatorProxy;
        if (mediatorProxy==null)
        {
            return;
        }
        
        mediatorProxy.DeleteAllInstance();
        Singleton<UIPool>.Instance.DelAllObj();
    }
}
