/*
 * Answers Request_StateView_Data with a StateView_Data whose CanCrashCount is read from
 * LevelProxy.CanCollisionNum, sent as Response_StateView_Data. PureMVC sends the reply
 * synchronously, so the asking view must already listen for it.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using Assets.Game.Scripts.Arg;

public class Request_StateView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_StateView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        LevelProxy levelProxy = GetProxy<LevelProxy>();
        StateView_Data stateData = new StateView_Data
        {
            CanCrashCount = levelProxy.CanCollisionNum,
        };

        SendNotification(EventsEnum.Response_StateView_Data, stateData);

    }
   
}
