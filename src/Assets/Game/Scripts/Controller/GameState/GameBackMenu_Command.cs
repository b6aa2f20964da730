using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameBackMenu_Command : MonoCommand, ICommand
    {
        public new const string NAME = "GameBackMenu";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            // Restores normal time, which the crash screen may have set to 0.
            Time.timeScale = 1;
            // Stops the round's watchers, which run on the GameStart singleton and would go on in
            // the menu.
            SingletonMono<GameStart>.Instance.StopAllCoroutines();
            SendNotification("LoadScene", new SceneArg("MainScene"));
        }
    }
}
