/*
 * Closes the time-back dialog using the player's choice, which arrives as a bool in the
 * notification body.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.Game.Scripts.Unity;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameTimeBackEnd_Command : MonoCommand
    {
        public new const string NAME = "GameTimeBackEnd";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);

            bool sel= (bool)notification.Body;
            LevelProxy levelProxy = GetProxy<LevelProxy>();

            // True applies the chosen log entry and reinitialises game state with time running.
            // False discards the time-back log, keeps time frozen and sends GameOver with false,
            // which is handled as a loss.
            if(sel)
            {
                Time.timeScale = 1;
                levelProxy.SureSelTimeBackLog();
                levelProxy.InitGameState();
            }
            else
            {
                Time.timeScale = 0;
                levelProxy.ClearTimeBack();

                SendNotification("GameOver", false);
            }
            SendNotification("HideView", "GameTimeBack");
        }
    }
}
