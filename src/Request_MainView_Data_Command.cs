/*
 * Replies to Request_MainView_Data with a MainView_Data holding only the user's current coin
 * total, sent as Response_MainView_Data.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_MainView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_MainView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        UserProxy userProxy = GetProxy<UserProxy>();

        MainView_Data data = new MainView_Data
        {
            PlayerCoin=userProxy.CurrUserCoin
        };
        SendNotification("Response_MainView_Data", data);
    }
}
