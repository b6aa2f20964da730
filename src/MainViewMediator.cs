/*
 * Handles the main menu panel. Each time the panel is shown it sends Request_MainView_Data. Both
 * that response and later Response_PlayerCoin pushes end in the same coin display update. Button
 * names map either to ShowView and HideView notifications, whose string body matches another
 * mediator's NAME, or to GameAdsManager calls.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;

public class MainViewMediator : MediatorMono<MainView>
{
    public const string NAME = "Main";
    public MainViewMediator() : base(NAME)
    {
    }
    public override void ShowView()
    {
        base.ShowView();
        // This is sent on every ShowView rather than once in InitMediator, so the coin total is
        // refreshed whenever the menu reappears.
        SendNotification("Request_MainView_Data");
    }
    public override IList<string> ListNotificationInterests()
    {
        var list = base.ListNotificationInterests();
        list.Add("Response_MainView_Data");
        list.Add("Response_PlayerCoin");
        return list;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_MainView_Data":
                Response_MainView_Data(notification.Body as MainView_Data);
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
    void Response_MainView_Data(MainView_Data mainViewData)
    {
        // Reuses the push handler so both paths set View.PlayerCoin the same way.
        Response_PlayerCoin(mainViewData.PlayerCoin);
    }
    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnMore":
                // This panel is shown over the menu without hiding it, unlike btnPlay.
                SendNotification("ShowView", "MoreGame");
                break;
            case "btnPlay":
                // Hides this menu, then shows the mediator named SelectCar.
                SendNotification("HideView", NAME);
                SendNotification("ShowView", "SelectCar");
                break;
            case "btnExit":
                GameAdsManager.ExitGame();
                SendNotification("ShowView", "MoreGameAndExit");
                break;
            case "btnSet":
                SendNotification("ShowView", "NormalSetting");
                break;
            case "btnRate":
                GameAdsManager.RateGame();
                break;
            case "btnAttention":
                GameAdsManager.ShareOther();
                break;
            case "btnGetFreeCoin":
                SendNotification("Request_GetFreeCoin");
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
