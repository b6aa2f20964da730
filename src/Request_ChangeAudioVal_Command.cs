/*
 * Sets SoundProxy.AudioVolume from a float body. The body must be a boxed float, because unboxing
 * an int or double throws, and a missing proxy makes the command return silently.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class Request_ChangeAudioVal_Command : MonoCommand
{
    public new const string NAME = "Request_ChangeAudioVal";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        float audioValue = (float)notification.Body;
        SoundProxy soundProxy = Facade.RetrieveProxy(typeof(SoundProxy).Name) as SoundProxy;
        if (soundProxy == null)
            return;
        soundProxy.AudioVolume = audioValue;
    }
}
