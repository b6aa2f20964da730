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
        public float volume = 1f;
        bool m_Playing;

        public void Play()
        {
            m_Playing = true;
            Console.WriteLine("Play " + ClipName(clip) + (loop ? " (loop)" : ""));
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
            Console.WriteLine("PlayOneShot " + ClipName(clip));
        }

        static string ClipName(AudioClip c) { return c != null ? c.name : "(no clip)"; }

        void OnDisable() { Stop(); }
    }
}
