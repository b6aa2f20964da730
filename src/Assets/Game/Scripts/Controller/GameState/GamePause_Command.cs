/*
 * Pauses play by notifying the ads manager and setting the time scale to zero so scaled time
 * stops. It then shows the view named by this command's NAME.
 */
using Assets.Game.Scripts.Unity;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GamePause_Command : MonoCommand
    {
        public new const string NAME = "GamePause";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            GameAdsManager.GamePause();
            Time.timeScale = 0f;
            SendNotification("ShowView", NAME);
        }
    }
}
