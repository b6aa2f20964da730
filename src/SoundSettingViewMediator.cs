/*
 * Runs the sound settings panel. Each show sends Request_SoundSettingView_Data and copies the four
 * values of its CurrSoundDB into the view. After that, each toggle and slider sends a change
 * request carrying the new value, and btnClose hides the panel. The panel only forwards changes;
 * it does not update its own controls from them.
 */
using Assets.Game.Scripts.Arg;
using PureMVC.Interfaces;
using System.Collections.Generic;
using UnityEngine;


public class SoundSettingViewMediator : MediatorMono<SoundSettingView>
{
    public const string NAME = "SoundSetting";
    public SoundSettingViewMediator() : base(NAME)
    {
    }

    public override void ShowView()
    {
        base.ShowView();
        SendNotification("Request_SoundSettingView_Data");
    }
    public override IList<string> ListNotificationInterests()
    {
        var list = base.ListNotificationInterests();
        list.Add("Response_SoundSettingView_Data");
        return list;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_SoundSettingView_Data":
                Response_SoundSettingView_Data(notification.Body as SoundSettingView_Data);
                break;
        }
    }

    void Response_SoundSettingView_Data(SoundSettingView_Data soundSettingViewData)
    {
        // All four values come from the same CurrSoundDB; a response body of another type becomes
        // null and fails here.
        View.UpdateAudioState(soundSettingViewData.CurrSoundDB.AudioState);
        View.UpdateMusicState(soundSettingViewData.CurrSoundDB.MusicState);
        View.UpdateAudioVolume(soundSettingViewData.CurrSoundDB.AudioVolume);
        View.UpdateMusicVolume(soundSettingViewData.CurrSoundDB.MusicVolume);
    }

    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnClose":
                SendNotification("HideView", NAME);
                break;
        }

    }
    protected override void HandToggleByView(string togName, bool flag)
    {
        // The base plays the button sound for every toggle change, including changes from toggles
        // not matched below.
        base.HandToggleByView(togName, flag);
        switch (togName)
        {
            case "togAudio":
                SendNotification("Request_ChangeAudioState", flag);
                break;
            case "togMusic":
                SendNotification("Request_ChangeMusicState", flag);
                break;
        }
    }

    protected override void HandSliderByView(string sldName, float val)
    {
        // Slider values are forwarded raw as floats; the base slider handler adds nothing.
        base.HandSliderByView(sldName, val);
        switch (sldName)
        {
            case "sldAudio":
                SendNotification("Request_ChangeAudioVal", val);
                break;
            case "sldMusic":
                SendNotification("Request_ChangeMusicVal", val);
                break;
        }
    }
}
