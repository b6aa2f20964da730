/*
 * Restarts the level. It restores normal time and stops every coroutine on GameStart so pending
 * delayed steps don't fire, then sends GameEnter.
 */
using Assets.Game.Scripts.Unity;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameRestart_Command : MonoCommand
    {
        public new const string NAME = "GameRestart";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            Time.timeScale = 1;
            SingletonMono<GameStart>.Instance.StopAllCoroutines();
            SendNotification("GameEnter");
        }
    }
}
