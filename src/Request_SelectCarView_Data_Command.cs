/*
 * Builds the car selection view data: the selected car, whether previous and next cars exist, and
 * the player's coins.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;

/// <summary>
/// 用于获取部分活动视图数据（车行信息）
/// </summary>

public class Request_SelectCarView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_SelectCarView_Data";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        CarProxy carProxy = GetProxy<CarProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        CarDB carDb = carProxy.SingleOrDefault(m => m.ID ==userProxy.CurrUserSelCarID);
        // A selected ID that matches no car falls back to the first car, and that car is saved as
        // the user's selection.
        if (carDb == null)
        {
            carDb = carProxy.FirstOrDefault();
            userProxy.CurrUserSelCarID = carDb.ID;
        }

        int currIndex = carProxy.GetCarIndex(carDb.ID);

        // With 3 cars at index 0, CanPreCar is false and CanNextCar is true because 0 < 2. At
        // index 2 the reverse holds.
        SelectCarView_Data data = new SelectCarView_Data
        {
            CarDB=carDb,
            CanPreCar = currIndex > 0,
            CanNextCar = currIndex < (carProxy.Count() - 1),
            PlayerCoin=userProxy.CurrUserCoin
        };

        SendNotification("Response_SelectCarView_Data", data);
    }

}
