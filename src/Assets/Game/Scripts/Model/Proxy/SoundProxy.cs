/*
 * Presents the stored sound-settings row as four properties: on/off switches and volumes for
 * effects and for music. Each setter reloads the first SoundDB row and acts only when the value
 * changes. It then applies the value to SoundManagerSingle, writes the row back and sends a
 * notification specific to that setting with the new value. SetSoundManager pushes all four stored
 * values to the sound manager at once, without saving or notifying, bringing the manager in line
 * with the database.
 */
using Assets.Game.Scripts.Model.VO;
using Assets.Game.Scripts.Unity;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class SoundProxy : ProxyMono<SoundDB>
    {
        public const string NAME = "SoundProxy";

        public SoundProxy() : base("SoundProxy")
        {
        }

        #region 音效

        public bool AudioState
        {
            get => FirstOrDefault().AudioState;
            set
            {
                var db = FirstOrDefault();
                if (value != db.AudioState)
                {
                    db.AudioState = value;
                    // The manager is updated before the database write. If the write throws, the
                    // manager keeps the new state and no notification goes out.
                    SoundManagerSingle.Instance.AudioState = db.AudioState;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeAudioState", value);
                }
            }
        }

        public float AudioVolume
        {
            get => FirstOrDefault().AudioVolume;
            set
            {
                var db = FirstOrDefault();
                // Repeating the same volume triggers nothing, while every distinct value, however
                // small the step, causes a database write.
                if (value != db.AudioVolume)
                {
                    db.AudioVolume = value;
                    SoundManagerSingle.Instance.AudioVolume = db.AudioVolume;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeAudioVal", value);
                }
            }
        }

        #endregion

        #region 音乐

        public float MusicVolume
        {
            get => FirstOrDefault().MusicVolume;
            set
            {
                var db = FirstOrDefault();
                if (value != db.MusicVolume)
                {
                    db.MusicVolume = value;
                    SoundManagerSingle.Instance.MusicVolume = db.MusicVolume;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeMusicVal", value);
                }
            }
        }

        public bool MusicState
        {
            get => FirstOrDefault().MusicState;
            set
            {
                var db = FirstOrDefault();
                if (value != db.MusicState)
                {
                    db.MusicState = value;
                    SoundManagerSingle.Instance.MusicState = db.MusicState;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeMusicState", value);
                }
            }
        }

        #endregion

        public void SetSoundManager()
        {
            // Assumes the SoundDB table already holds a row.
            var db = FirstOrDefault();
            SoundManagerSingle.Instance.MusicVolume = db.MusicVolume;
            SoundManagerSingle.Instance.AudioVolume = db.AudioVolume;
            SoundManagerSingle.Instance.MusicState = db.MusicState;
            SoundManagerSingle.Instance.AudioState = db.AudioState;
        }
    }
}
