/*
 * Sets SoundProxy.AudioState from the bool body. The proxy is fetched directly from the facade,
 * and if it is not registered the command returns without any change.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class Request_ChangeAudioState_Command : MonoCommand
{
    public new const string NAME = "Request_ChangeAudioState";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        bool isOn = (bool)notification.Body;
        SoundProxy soundProxy = Facade.RetrieveProxy(typeof(SoundProxy).Name) as SoundProxy;
        if (soundProxy == null)
            return;
        soundProxy.AudioState = isOn;
    }
}
