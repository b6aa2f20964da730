// Stands in for Unity's engine: AudioClip and AudioSource. Nothing is heard: an AudioSource prints
// what it starts and stops ("Play MenuBGM (loop)", "Stop MenuBGM", "PlayOneShot Button").
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float volume = 1f;
        bool m_Playing;

        public bool isPlaying => m_Playing;

        public void Play()
        {
            m_Playing = true;
            string flags = (loop ? "loop" : "") + (mute ? (loop ? ", " : "") + "muted" : "");
            Console.WriteLine("Play " + ClipName(clip) + (flags.Length > 0 ? " (" + flags + ")" : ""));
        }

        /// <summary>Prints only when something was playing.</summary>
        public void Stop()
        {
            if (!m_Playing) return;
            m_Playing = false;
            Console.WriteLine("Stop " + ClipName(clip));
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            Console.WriteLine("PlayOneShot " + ClipName(clip) + (mute ? " (muted)" : ""));
        }

        static string ClipName(AudioClip c) { return c != null ? c.name : "(no clip)"; }

        void OnEnable()
        {
            if (playOnAwake && clip != null) Play();
        }

        void OnDisable() { Stop(); }
    }
}
