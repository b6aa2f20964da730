/*
 * Drives the car selection panel. Each show sends Request_SelectCarView_Data, and the response
 * puts one car on screen with its lock state, its price and whether next or previous cars exist.
 * Coin totals can also arrive on their own through Response_PlayerCoin. Buttons move back to Main
 * or on to SelectLevel, ask for the next or previous car, request free coins or buy the shown car.
 */
using Assets.Game.Scripts.Arg;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class SelectCarViewMediator : MediatorMono<SelectCarView>
{
    public const string NAME = "SelectCar";
    public SelectCarViewMediator() : base(NAME)
    {
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_SelectCarView_Data");
        list.Add("Response_PlayerCoin");
        return list;
    }
    public override void ShowView()
    {
        base.ShowView();
        SendNotification("Request_SelectCarView_Data");
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_SelectCarView_Data":
                Response_SelectCarView_Data(notification.Body as SelectCarView_Data);
                break;
            case "Response_PlayerCoin":
                // The body must be a boxed int.
                Response_PlayerCoin((int)notification.Body);
                break;
        }
    }

    void Response_PlayerCoin(int coin)
    {
        View.PlayerCoin = coin;
    }
    private void Response_SelectCarView_Data(SelectCarView_Data data)
    {

        View.ShowCar(data.CarDB);
        // Locked is the inverse of ownership: a car with IsHave false shows as locked, along with
        // its Price.
        View.LockState = !data.CarDB.IsHave;
        View.Price = data.CarDB.Price;
        // These flags come from the response data rather than from the view, so the sender decides
        // where browsing stops at either end.
        View.NextCarState = data.CanNextCar;
        View.PreCarState = data.CanPreCar;
        Response_PlayerCoin(data.PlayerCoin);
    }
    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnBack":
                // Shows Main before hiding this panel; both bodies are mediator names.
                SendNotification("ShowView", "Main");
                SendNotification("HideView", NAME);
                break;
            case "btnSet":
                SendNotification("ShowView", "NormalSetting");
                break;
            case "btnNext":
                SendNotification("ShowView", "SelectLevel");
                SendNotification("HideView", NAME);

                break;
            case "btnNextCar":
                SendNotification("Request_Next_Motor");
                break;
            case "btnPreCar":
                SendNotification("Request_PreCar");
                break;
            // Both free-coin buttons fall through to the same request.
            case "btnGetFreeCoinByVideo":
            case "btnGetFreeCoin":
                SendNotification("Request_GetFreeCoin");
                break;
            case "btnBuy":
                SendNotification("Request_BuyCar");
                break;
            case "btnShare1":
                GameAdsManager.OpenDownload("com.bus.driving.selbetia");
                break;
            case "btnShare2":
                GameAdsManager.OpenDownload("com.modern.truck.transport.selbetia");
                break;
        }
    }
}
