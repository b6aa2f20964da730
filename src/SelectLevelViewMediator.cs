/*
 * Drives the level selection panel. Each show sends Request_SelectLevelView_Data. The response
 * fills the level list, highlights CurrSelLevelID, sets whether a next page is available and shows
 * the coin total. Response_PlayerCoin can also update the coin total alone. Level tiles report ids
 * through OnClickAction, which are sent on as Request_SelectLevel.
 */
using Assets.Game.Scripts.Arg;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class SelectLevelViewMediator : MediatorMono<SelectLevelView>
{
    public const string NAME = "SelectLevel";
    public SelectLevelViewMediator() : base(NAME)
    {
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_SelectLevelView_Data");
        list.Add("Response_PlayerCoin");
        return list;
    }
    protected override void InitMediator()
    {
        base.InitMediator();
        View.OnClickAction = OnLevelClickAction;
    }

    private void OnLevelClickAction(int LevelId)
    {
        SendNotification("Request_SelectLevel", LevelId);
    }

    public override void ShowView()
    {
        base.ShowView();
        SendNotification("Request_SelectLevelView_Data");
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_SelectLevelView_Data":
                Response_SelectLevelView_Data(notification.Body as SelectLevelView_Data);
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
    private void Response_SelectLevelView_Data(SelectLevelView_Data data)
    {
        View.UpdateLevelList(data.LevelList);
        // The selection is applied after the list is rebuilt, so the highlight lands on the new
        // entries.
        View.SelectLevelByID(data.CurrSelLevelID);
        View.NextPageState = data.CanNext;
        Response_PlayerCoin(data.PlayerCoin);
    }

    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnBack":
                // Returns to car selection: shows SelectCar, then hides this panel by NAME.
                SendNotification("ShowView", "SelectCar");
                SendNotification("HideView", NAME);
                break;
            case "btnSet":
                SendNotification("ShowView", "NormalSetting");
                break;
            case "btnNext":
                break;
            case "btnGetFreeCoin":
                SendNotification("Request_GetFreeCoin");
                break;
        }
    }
}
