/// <summary>
/// Body of Play_Sound: the sound's name under Resources/Sound, and whether it is background music.
/// </summary>
public class Play_Sound_Arg
{
    public Play_Sound_Arg(string sound, bool isBackGround)
    {
        Sound = sound;
        IsBackGround = isBackGround;
    }

    public string Sound { get; set; }

    public bool IsBackGround { get; set; }
}

/// <summary>
/// Body of Stop_Sound.
/// </summary>
public class Stop_Sound_Arg
{
    public Stop_Sound_Arg(bool stopMusic, bool stopAudio)
    {
        StopMusic = stopMusic;
        StopAudio = stopAudio;
    }

    public bool StopMusic { get; set; }

    public bool StopAudio { get; set; }
}
