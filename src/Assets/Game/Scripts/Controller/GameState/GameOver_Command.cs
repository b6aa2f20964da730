/*
 * Ends a level run. It hides the in-game views, freezes time and cancels the coroutines running on
 * GameStart, then reads a bool win flag from the notification body. The reward depends on the
 * selected level's ID. It is added to the player's coins at the end, after the result view has
 * been requested.
 */
using UnityEngine;
using System.Linq;
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using Assets.Game.Scripts.Unity;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameOver_Command : MonoCommand
    {
        public new const string NAME = "GameOver";

        public override void Execute(PureMVC.Interfaces.INotification notification)
        {
            base.Execute(notification);
            GameAdsManager.GameOver();
            SendNotification("HideView", "State");
            SendNotification("HideView", "Controller");
            Time.timeScale = 0f;

            SingletonMono<GameStart>.Instance.StopAllCoroutines();

            bool isWin = (bool)notification.Body;

            UserProxy userProxy = GetProxy<UserProxy>();
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            int lastLevelID = userProxy.CurrUserSelLevelID;
            LevelDB lastLevelDb = levelProxy.SingleOrDefault(m => m.ID == lastLevelID);
            if (isWin)
            {
                // Winning level 3 pays 300 coins, while losing it pays 30.
                levelProxy.CurrRewardCoin = lastLevelDb.ID * 100;

                // The last level in the proxy's order has no successor to unlock, so it shows
                // GamePass instead.
                if (lastLevelDb.ID == levelProxy.LastOrDefault().ID)
                {
                    //进入游戏通关时，处理逻辑
                    SendNotification("ShowView", "GamePass");
                }
                else
                {
                    // The next level is looked up as the current ID plus one.
                    LevelDB nextLevelDb = levelProxy.SingleOrDefault(m => m.ID == lastLevelID + 1);
                    levelProxy.UnLock(nextLevelDb);//解锁关卡

                    SendNotification("ShowView", "GameWin");
                }
            }
            else
            {
                levelProxy.CurrRewardCoin = lastLevelDb.ID * 10;

                SendNotification("ShowView", "GameLose");
            }

            userProxy.CurrUserCoin += levelProxy.CurrRewardCoin;
            
        }
        
    }
}
