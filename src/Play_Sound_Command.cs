/*
 * Plays the sound named in a Play_Sound_Arg body through the SoundManagerSingle singleton, using
 * PlayBg when IsBackGround is set and PlayEffect otherwise; any other body is ignored.
 */
using PureMVC.Interfaces;

public class Play_Sound_Command : MonoCommand
{

    public new const string NAME = EventsEnum.Play_Sound;
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Play_Sound_Arg arg = notification.Body as Play_Sound_Arg;
        if (arg==null)
		{
            return;
        }
        
        if (arg.IsBackGround)
        {
            SingletonMono<SoundManagerSingle>.Instance.PlayBg(arg.Sound);
        }
        else
        {
            SingletonMono<SoundManagerSingle>.Instance.PlayEffect(arg.Sound);
        }
    }
}
