/*
 * If a car has the int ID in the body, sets it as the user's selected car and requests fresh
 * select-car view data. Unknown IDs are ignored, so the view is not refreshed.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;


public class Request_SelectCar_Command : MonoCommand
{
    public new const string NAME = "Request_SelectCar";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        int carId = (int)notification.Body;
        CarProxy carProxy = GetProxy<CarProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        CarDB carDb = carProxy.SingleOrDefault(m => m.ID == carId);

        if (carDb == null)
        {
            return;
        }
        userProxy.CurrUserSelCarID = carId;

        SendNotification("Request_SelectCarView_Data");


    }
}
