using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_GamePauseView_Data_Command : MonoCommand, ICommand
{
    /// <summary>
    /// Registered under "GamePause"; it forwards the data as "Request_GamePauseView_Data".
    /// </summary>
    public new const string NAME = "GamePause";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        var newData = new GamePauseView_Data();
        SendNotification("Request_GamePauseView_Data", newData);
    }
}
