/*
 * Builds the settings view data from the first ControllerProxy entry and the first SoundProxy
 * entry and sends it as Response_NormalSettingView_Data. Request_ChangeMusicState_Command requests
 * this after toggling music.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;


public class Request_NormalSettingView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_NormalSettingView_Data";

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        ControllerProxy controllerProxy = GetProxy<ControllerProxy>();
        SoundProxy soundProxy = GetProxy<SoundProxy>();
        NormalSettingView_Data data = new NormalSettingView_Data
        {
            ControllerDb= controllerProxy.FirstOrDefault(),
            SoundDb=soundProxy.FirstOrDefault()
        };

        SendNotification("Response_NormalSettingView_Data", data);
    }
}
