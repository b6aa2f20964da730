/*
 * Buys the player's currently selected car. An owned car only triggers a tip. Otherwise, when
 * coins suffice, the price is paid, the car is unlocked and the select-car view data is refreshed.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine;

public class Request_BuyCar_Command : MonoCommand
{

    public new const string NAME = "Request_BuyCar";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        CarProxy carProxy = GetProxy<CarProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        CarDB carDb = carProxy.SingleOrDefault(m => m.ID ==userProxy.CurrUserSelCarID);

        if (carDb.IsHave)
        {
            SendNotification("ShowTip","Car Is Have!");
        }
        else if(userProxy.CurrUserCoin-carDb.Price>=0)
        {
            userProxy.CurrUserCoin -= carDb.Price;
            carProxy.UnLock(carDb);
            SendNotification("ShowTip", "Yes Very Good , Buy Success!");
            SendNotification("Request_SelectCarView_Data");
        }
        else
        {
            SendNotification("ShowTip", "Not Cash ,Please See Video Get Free Cash!");
        }
         
    }
}
