/*
 * Selects the car before the current one by sending Request_SelectCar with its ID. Nothing happens
 * when no car matches the selection or the current car is the first.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;

public class Request_PreCar_Command : MonoCommand
{
    public new const string NAME = "Request_PreCar";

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
        currIndex--;

        // At index 0 the decrement gives -1, so the first car has no predecessor.
        if (currIndex < 0)
        {
            return;
        }

        CarDB preCarDb = carProxy.GetCarDbByIndex(currIndex);
        SendNotification("Request_SelectCar", preCarDb.ID);
    }
}
