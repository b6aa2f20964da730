/*
 * Resumes after a pause by setting the time scale back to 1 and hiding the GamePause view, which
 * undoes what GamePause_Command set up.
 */
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameResume_Command : MonoCommand
    {
        public new const string NAME = "GameResume";
        
        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            Time.timeScale = 1;

            SendNotification("HideView", "GamePause");
        }
    }
}
