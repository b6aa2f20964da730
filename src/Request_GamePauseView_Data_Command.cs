using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_GamePauseView_Data_Command : MonoCommand, ICommand
{
    /// <summary>
    /// Answers the pause view's request with its data.
    /// </summary>
    public new const string NAME = "Request_GamePauseView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        var newData = new GamePauseView_Data();
        SendNotification("Response_GamePauseView_Data", newData);
    }
}
