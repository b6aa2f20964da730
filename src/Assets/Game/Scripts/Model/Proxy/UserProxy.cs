/*
 * Presents the stored user row as the player's last selections (grade type, mode type, level, car)
 * and coin total. Unlike the settings proxies, every setter writes the row through UpdateData even
 * when the value is unchanged.
 */
using Assets.GameDir.Scripts.Model.VO;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class UserProxy : ProxyMono<UserDB>
    {
        public const string NAME = "UserProxy";

        public UserProxy() : base("UserProxy")
        {
        }

        public int CurrUserSelGradeTypeID
        {
            get => FirstOrDefault().LastSelGradeTypeID;
            set
            {
                var db = FirstOrDefault();
                db.LastSelGradeTypeID = value;
                UpdateData(db);
            }
        }

        public int CurrUserSelModeTypeID
        {
            get => FirstOrDefault().LastSelModeTypeID;
            set
            {
                var db = FirstOrDefault();
                db.LastSelModeTypeID = value;
                UpdateData(db);
            }
        }

        public int CurrUserSelLevelID
        {
            get => FirstOrDefault().LastSelLevelTypeID;
            set
            {
                var db = FirstOrDefault();
                db.LastSelLevelTypeID = value;
                UpdateData(db);
            }
        }

        public int CurrUserSelCarID
        {
            get => FirstOrDefault().LastSelCarID;
            set
            {
                var db = FirstOrDefault();
                db.LastSelCarID = value;
                UpdateData(db);
            }
        }

        public int CurrUserCoin
        {
            get => FirstOrDefault().Coin;
            set
            {
                var db = FirstOrDefault();
                // Takes the new total, not a delta: adding 20 to 50 coins means assigning 70. That
                // total is saved and announced through Response_PlayerCoin.
                db.Coin = value;
                UpdateData(db);
                SendNotification("Response_PlayerCoin", db.Coin);
            }
        }
    }
}
