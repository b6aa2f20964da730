/*
 * Answers Request_SoundSettingView_Data by packing the SoundProxy's FirstOrDefault record into a
 * SoundSettingView_Data and sending it as Response_SoundSettingView_Data. Its NAME is a literal,
 * so it must stay equal to the EventsEnum value.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_SoundSettingView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_SoundSettingView_Data";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        SoundProxy soundProxy = GetProxy<SoundProxy>();
        SoundSettingView_Data data = new SoundSettingView_Data
        {
            CurrSoundDB = soundProxy.FirstOrDefault(),
        };
        SendNotification(EventsEnum.Response_SoundSettingView_Data, data);
    }
}
