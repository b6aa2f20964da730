/*
 * Freezes game time by setting the time scale to zero, then answers the crash view's request with
 * a new, empty CrashView_Data.
 */
using Assets.Game.Scripts.Arg;
using PureMVC.Interfaces;
using UnityEngine;

public class Request_CrashView_Data_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_CrashView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        Time.timeScale = 0;
        var tmpData = new CrashView_Data();
        SendNotification("Response_CrashView_Data", tmpData);
    }
}
