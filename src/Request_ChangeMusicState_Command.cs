/*
 * Sets SoundProxy.MusicState from the bool body, then sends Request_NormalSettingView_Data so the
 * settings data is rebuilt with the new state. A missing proxy ends the command before either
 * step.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class Request_ChangeMusicState_Command : MonoCommand
{
    public new const string NAME = "Request_ChangeMusicState";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        bool isOn = (bool)notification.Body;
        SoundProxy soundProxy = Facade.RetrieveProxy(typeof(SoundProxy).Name) as SoundProxy;
        if (soundProxy == null)
            return;
        soundProxy.MusicState = isOn;
        SendNotification("Request_NormalSettingView_Data");
    }
}
