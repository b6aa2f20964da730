/*
 * Hides the crash view and ends the round through GameOver with false, the same value the failure
 * timers send.
 */
using PureMVC.Interfaces;

public class Request_SkipRevive_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_SkipRevive";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        SendNotification("HideView", "Crash");
        SendNotification("GameOver", false);
    }
}
