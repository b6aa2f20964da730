/*
 * Mediator for the main scene object. When registered, it creates the view and sends
 * Request_MainScene_Data. It subscribes to Response_MainScene_Data and passes that body, cast to
 * MainScene_Data, to Response_MainScene_Data. Being a MediatorBaseMono, it binds no UI control
 * callbacks.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;

public class MainSceneMediator : MediatorBaseMono<MainScene>
{
    public const string NAME = "MainScene";
    public MainSceneMediator() : base(NAME)
    {
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_MainScene_Data");
        return list;
    }
    protected override void InitMediator()
    {
        base.InitMediator();
        SendNotification("Request_MainScene_Data");

    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_MainScene_Data":
                Response_MainScene_Data(notification.Body as MainScene_Data);
                break;
        }
    }

    private void Response_MainScene_Data(MainScene_Data mainSceneData)
    {
    }

}
