/*
 * Moves the car selection one step forward in CarProxy's order by sending Request_SelectCar with
 * the following car's ID. Nothing happens if the selected ID matches no car or the last car is
 * already selected.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine;

public class Request_NextCar_Command :MonoCommand
{
    public new const string NAME = "Request_Next_Motor";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        CarProxy carProxy = GetProxy<CarProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        CarDB carDb = carProxy.SingleOrDefault(m => m.ID ==userProxy.CurrUserSelCarID);

        if(carDb == null)
        {
            return;
        }
        int currIndex = carProxy.GetCarIndex(carDb.ID);
        currIndex++;

        // With 4 cars and index 3 selected, the incremented index 4 equals the count, so the
        // command stops.
        if (currIndex == carProxy.Count())
        {
            return;
        }

        CarDB nextCarDb = carProxy.GetCarDbByIndex(currIndex);
        SendNotification("Request_SelectCar", nextCarDb.ID);
    }
}
