/*
 * Stops sound as a Stop_Sound_Arg body asks, through the SoundManagerSingle singleton. StopMusic
 * wins when both flags are set, so StopAudio runs only when StopMusic is false; a null or
 * wrong-typed body does nothing.
 */
using PureMVC.Interfaces;

public class Stop_Sound_Command : MonoCommand
{
    public new const string NAME = EventsEnum.Stop_Sound;

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Stop_Sound_Arg arg = notification.Body as Stop_Sound_Arg;
        if (arg == null)
        {
            return;
        }
        
        if (arg.StopMusic)
        {
            SingletonMono<SoundManagerSingle>.Instance.StopMusic();
        }
        else if (arg.StopAudio)
        {
            SingletonMono<SoundManagerSingle>.Instance.StopAudio();
        }
    }
}
