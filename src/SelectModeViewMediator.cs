/*
 * Drives the mode selection panel. Every show sends Request_SelectModeView_Data and passes the
 * ModeList from the response to the view. A mode id clicked in the view becomes
 * Request_SelectMode, and btnBack shows SelectGrade before hiding this panel.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;

public class SelectModeViewMediator : MediatorMono<SelectModeView>
{
    public const string NAME = "SelectMode";
    public SelectModeViewMediator() : base(NAME)
    {
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_SelectModeView_Data");
        return list;
    }
    protected override void InitMediator()
    {
        base.InitMediator();
        // This is set after base.InitMediator, once, when the view is created.
        View.OnClickAction = OnModeClickAction;
    }

    private void OnModeClickAction(int ModeId)
    {
        SendNotification("Request_SelectMode", ModeId);
    }

    public override void ShowView()
    {
        base.ShowView();
        SendNotification("Request_SelectModeView_Data");
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_SelectModeView_Data":
                Response_SelectModeView_Data(notification.Body as SelectModeView_Data);
                break;
        }
    }

    private void Response_SelectModeView_Data(SelectModeView_Data data)
    {
        View.UpdateModeList(data.ModeList);
    }

    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnBack":
                SendNotification("ShowView", "SelectGrade");
                SendNotification("HideView", NAME);
                break;
        }
    }
}
