/*
 * Sound settings view that slides in from the left. It writes the audio and music on/off toggles
 * and volume sliders by control name.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SoundSettingView : ViewMono {
    protected override string AnimType {
        get { return "FromLeft"; }
    }

    public void UpdateAudioState(bool audioState) {
        UpdateToggleValue("togAudio", audioState);
    }

    public void UpdateMusicState(bool musicState) {
        UpdateToggleValue("togMusic", musicState);
    }

    public void UpdateAudioVolume(float audioVolume) {
        UpdateSliderValue("sldAudio", audioVolume);
    }

    public void UpdateMusicVolume(float musicVolume) {
        UpdateSliderValue("sldMusic", musicVolume);
    }
}
