/// <summary>
/// On SceneLoaded, sends ShowView for the view whose name equals the SceneName in the SceneArg
/// body.
/// </summary>
public class SceneLoadedCommand : MonoCommand
{
    public new const string NAME = EventsEnum.SceneLoaded;
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        SceneArg sceneArg = notification.Body as SceneArg;
        SendNotification(EventsEnum.ShowView, sceneArg.SceneName);
    }
}
