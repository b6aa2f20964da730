using UnityEngine;

/// <summary>
/// Plays the game's sounds from Resources "Sound/": one looping source for the music and one for
/// the effects. The states and volumes are set from SoundProxy.
/// </summary>
public class SoundManagerSingle : SingletonMono<SoundManagerSingle>
{
    private AudioSource musicSource;
    private AudioSource audioSource;
    private bool musicState = true;
    private bool audioState = true;

    protected override void Awake()
    {
        base.Awake();
        musicSource = gameObject.AddComponent<AudioSource>();
        musicSource.loop = true;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// 音效开关
    /// </summary>
    public bool AudioState
    {
        get { return audioState; }
        set { audioState = value; }
    }

    public float AudioVolume
    {
        get { return audioSource.volume; }
        set { audioSource.volume = value; }
    }

    /// <summary>
    /// The music switch: switching it off stops the music, switching it on again resumes the last tune.
    /// </summary>
    public bool MusicState
    {
        get { return musicState; }
        set
        {
            if (musicState == value) return;
            musicState = value;
            if (!musicState)
                musicSource.Stop();
            else if (musicSource.clip != null)
                musicSource.Play();
        }
    }

    public float MusicVolume
    {
        get { return musicSource.volume; }
        set { musicSource.volume = value; }
    }

    /// <summary>
    /// The tune is kept while music is off, so switching music on plays it.
    /// </summary>
    public void PlayBg(string name)
    {
        musicSource.clip = Resources.Load<AudioClip>("Sound/" + name);
        if (musicState)
            musicSource.Play();
    }

    public void PlayEffect(string name)
    {
        if (audioState)
            audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
    }

    public void StopMusic()
    {
        musicSource.Stop();
    }

    public void StopAudio()
    {
        audioSource.Stop();
    }
}
