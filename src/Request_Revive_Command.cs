/*
 * Hides the crash view and sends GameTimeBackStart, which continues the round through a rewind
 * instead of ending it.
 */
using PureMVC.Interfaces;

public class Request_Revive_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_Revive";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        SendNotification("HideView", "Crash");
        SendNotification("GameTimeBackStart");
    }
}
