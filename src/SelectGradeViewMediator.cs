/*
 * Drives the grade selection panel. The view reports a chosen grade id through OnClickAction,
 * which becomes Request_SelectGrade. Every show sends Request_SelectGradeView_Data, and the
 * GradeList from the response is handed to the view. btnGetFree asks for free coins and
 * btnControllerSetting opens the ControllerSetting panel.
 */
using Assets.Game.Scripts.Arg;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class SelectGradeViewMediator : MediatorMono<SelectGradeView>
{
    public const string NAME = "SelectGrade";
    public SelectGradeViewMediator() : base(NAME)
    {
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_SelectGradeView_Data");
        return list;
    }
    protected override void InitMediator()
    {
        base.InitMediator();
        // This is bound once in InitMediator, after the base has set up the button and toggle
        // delegates.
        View.OnClickAction = OnGradeClickAction;
    }

    private void OnGradeClickAction(int GradeId)
    {
        // The id travels boxed as the notification body.
        SendNotification("Request_SelectGrade", GradeId);
    }

    public override void ShowView()
    {
        base.ShowView();
        SendNotification("Request_SelectGradeView_Data");
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_SelectGradeView_Data":
                Response_SelectGradeView_Data(notification.Body as SelectGradeView_Data);
                break;
        }
    }

    private void Response_SelectGradeView_Data(SelectGradeView_Data data)
    {
        View.UpdateGradeList(data.GradeList);
    }

    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnGetFree":
                SendNotification("Request_GetFreeCoin");
                break;
            case "btnControllerSetting":
                SendNotification("ShowView", "ControllerSetting");
                break;
        }
    }
}
