/*
 * Keeps the runtime state of a level run next to queries on LevelDB rows: collisions left, reward
 * coins, countdown, car status flags and a list of recorded transforms for rewinding.
 * InitGameState must run before anything is recorded, because it creates TimeBackList, which is
 * null until then. A rewind picks an entry with CacheTimeBackLog and commits it with
 * SureSelTimeBackLog.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Unity;
using Assets.GameDir.Scripts.Model.VO;

namespace Assets.Game.Scripts.Model.Proxy
{
    public class LevelProxy : ProxyMono<LevelDB>
    {
        public const string NAME = "LevelProxy";
        private int _mCanCollisionNum;
        public List<TransformStruct> TimeBackList;

        public LevelProxy() : base("LevelProxy")
        {
        }

        #region 地图相关

        public int CurrRewardCoin { get; set; }

        public int CanCollisionNum
        {
            get => _mCanCollisionNum;
            set
            {
                // Every assignment sends Response_CrashCount with the new count, even when it is
                // unchanged. This includes the reset to 3 in InitGameState.
                _mCanCollisionNum = value;
                SendNotification("Response_CrashCount", value);
            }
        }

        public bool CarParkingState { get; set; }
        public bool CanLogTimeBack { get; set; }
        private int CacheSelTimeBackLogIndex { get; set; }

        public bool CarTriggerWaterState { get; set; }

        public bool CarWheelTriggerRoadState { get; set; }

        public int CurrDownCountTime { get; set; }

        public void UnLock(LevelDB nextLevelItem)
        {
            // Marks the given row unlocked and writes it back; the caller decides which level that
            // is.
            nextLevelItem.IsHave = true;
            SqlSingle.Instance.DB.UpdateTable(nextLevelItem);
        }

        public void AddTimeBack(UnityEngine.Transform transform)
        {
            TimeBackList.Add(new TransformStruct(transform));
        }

        public void ClearTimeBack()
        {
            TimeBackList.Clear();
        }

        public void InitGameState()
        {
            CarParkingState = false;
            CarTriggerWaterState = false;
            CarWheelTriggerRoadState = false;
            CanCollisionNum = 3;
            CurrRewardCoin = 0;
            CurrDownCountTime = 30;
            CanLogTimeBack = true;
            TimeBackList = new List<TransformStruct>();
        }

        public TransformStruct CacheTimeBackLog(int index)
        {
            CacheSelTimeBackLogIndex = index;
            return TimeBackList[index];
        }

        public void SureSelTimeBackLog()
        {
            // Keeps entries up to and including the cached index. With five entries and index 2,
            // Take(3) leaves entries 0, 1 and 2.
            TimeBackList = TimeBackList.Take(CacheSelTimeBackLogIndex + 1).ToList();
        }

        #endregion
    }
}
