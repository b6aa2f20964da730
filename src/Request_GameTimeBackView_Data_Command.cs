/*
 * Answers a request for time-back view data with the valid range of log indexes, from 0 through
 * TimeBackList.Count - 1.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_GameTimeBackView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_GameTimeBackView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        LevelProxy levelProxy = GetProxy<LevelProxy>();

        // With 5 logged entries the range is 0 to 4, and with an empty list the maximum becomes
        // -1.
        GameTimeBackView_Data data = new GameTimeBackView_Data
        {
            MaxLogPoint =levelProxy.TimeBackList.Count - 1,
            MinLogPoint=0
        };

        SendNotification("Response_GameTimeBackView_Data", data);
    }
}
