/*
 * Holds general game flags; the first-entry flag lives in PlayerPrefs rather than in the database.
 */
using Assets.Game.Scripts.Model.VO;
using Assets.Game.Scripts.Unity;
using SimpleSQL;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class GameProxy : OldProxyMono<GameVO>
    {
        public const string NAME = "GameProxy";

        #region 游戏相关

        /// <summary>
        /// 游戏第一次
        /// </summary>
        public bool FirstEnterGame
        {
            // A missing key reads as 1, so a fresh install reports true until false is stored as
            // 0.
            get => UnityEngine.PlayerPrefs.GetInt("FirstEnterGame", 1) != 0;
            set => UnityEngine.PlayerPrefs.SetInt("FirstEnterGame", value ? 1 : 0);
        }

        #endregion

        public GameProxy() : base("GameProxy")
        {
        }
    }
}
