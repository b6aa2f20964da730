/*
 * Defines the stored player row: the coin total and the ids last chosen for grade type, mode type,
 * level and car.
 */
using SimpleSQL;

namespace Assets.GameDir.Scripts.Model.VO
{
    public class UserDB : DBMono
    {
        public UserDB()
        {
            // A new row starts with every last-selection id at -1 and with 50 coins.
            LastSelGradeTypeID = -1;
            LastSelLevelTypeID = -1;
            LastSelModeTypeID = -1;
            LastSelCarID = -1;
            Coin = 50;
        }

        /// <summary>
        /// Only Coin carries NotNull; the four selection ids have no column attributes.
        /// </summary>
        [NotNull]
        /// <summary>
        /// 玩家当前的金币
        /// </summary>
        public int Coin { get; set; }

        /// <summary>
        /// 上次选择的难度类型
        /// </summary>
        public int LastSelGradeTypeID { get; set; }

        /// <summary>
        /// 上次选择的模式类型
        /// </summary>
        public int LastSelModeTypeID { get; set; }

        /// <summary>
        /// 上次选择的游戏关卡
        /// </summary>
        public int LastSelLevelTypeID { get; set; }

        /// <summary>
        /// 上次选择的赛车
        /// </summary>
        public int LastSelCarID { get; set; }
    }
}
