/*
 * Opens the time-back dialog. It stops LevelProxy from logging further time-back entries, freezes
 * time and shows the GameTimeBack view, whose result GameTimeBackEnd_Command later handles.
 */
using Assets.Game.Scripts.Unity;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameTimeBackStart_Command : MonoCommand
    {
        public new const string NAME = "GameTimeBackStart";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CanLogTimeBack = false;
            Time.timeScale = 0;
            SendNotification("ShowView", "GameTimeBack");
        }
    }
}
