/*
 * Exposes the single stored controller-settings row as properties: the chosen control scheme and
 * one sensitivity per scheme. Each getter reads the first ControllerDB row afresh, so the table is
 * expected to hold a row before any property is touched. Each setter reloads that row. Only when
 * the new value differs does it pass the row to UpdateTable and then send
 * Response_ChangeController with the whole row, so listeners see every setting at once.
 */
using Assets.Game.Scripts.Enum;
using Assets.Game.Scripts.Model.VO;
using Assets.Game.Scripts.Unity;
using SimpleSQL;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class ControllerProxy : ProxyMono<ControllerDB>
    {
        public const string NAME = "ControllerProxy";

        public ControllerProxy() : base("ControllerProxy")
        {
        }

        public ControllerEnum ControllerEnum
        {
            get => FirstOrDefault().ControllerEnum;
            set
            {
                var db = FirstOrDefault();
                // Compared as enum names because the row stores the scheme as its name string.
                // Setting the current scheme again causes no write and no notification.
                if (value.ToString() != db.ControllerType)
                {
                    db.ControllerEnum = value;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeController", db);
                }
            }
        }

        public float ArrowScale
        {
            get => FirstOrDefault().ArrowSensibility;
            set
            {
                var db = FirstOrDefault();
                // Exact float comparison: assigning 0.5 over a stored 0.5 is skipped, but any
                // other value, however close, is saved and announced.
                if (value != db.ArrowSensibility)
                {
                    db.ArrowSensibility = value;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeController", db);
                }
            }
        }

        public float GravitySensibilityScale
        {
            get => FirstOrDefault().GravitySensibility;
            set
            {
                var db = FirstOrDefault();
                if (value != db.GravitySensibility)
                {
                    db.GravitySensibility = value;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeController", db);
                }
            }
        }


        public float KeyboardSensibilityScale
        {
            get => FirstOrDefault().KeyboardSensibility;
            set
            {
                var db = FirstOrDefault();
                if (value != db.KeyboardSensibility)
                {
                    db.KeyboardSensibility = value;
                    SqlSingle.Instance.DB.UpdateTable(db);
                    SendNotification("Response_ChangeController", db);
                }
            }
        }
    }
}
