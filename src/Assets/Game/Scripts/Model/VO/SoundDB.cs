/*
 * Defines the stored sound-settings row that SoundProxy reads, writes and copies into the sound
 * manager.
 */
using SimpleSQL;

namespace Assets.Game.Scripts.Model.VO
{
    public class SoundDB : DBMono
    {
        /// <summary>
        /// A new row starts with effects and music both on and each volume at 0.8.
        /// </summary>
        public SoundDB()
        {
            AudioState = true;
            MusicState = true;
            AudioVolume = .8f;
            MusicVolume = .8f;
        }

        /// <summary>
        /// 音效开关
        /// </summary>
        [NotNull]
        public bool AudioState { get; set; }

        /// <summary>
        /// 音效音量
        /// </summary>
        [NotNull]
        public float AudioVolume { get; set; }

        /// <summary>
        /// 音乐开关
        /// </summary>
        [NotNull]
        public bool MusicState { get; set; }

        /// <summary>
        /// 音乐音量
        /// </summary>
        [NotNull]
        public float MusicVolume { get; set; }
    }
}
