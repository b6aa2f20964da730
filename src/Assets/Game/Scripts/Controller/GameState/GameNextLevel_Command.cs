/*
 * Moves to the next level: it finds the level whose ID is one above the user's current selection,
 * stores that as the selection and sends GameRestart to play it.
 */
using System.Linq;
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameNextLevel_Command : MonoCommand, ICommand
    {
        public new const string NAME = "GameNextLevel";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            var up = GetProxy<UserProxy>();
            var p = GetProxy<LevelProxy>();
            var lastLevelID = up.CurrUserSelLevelID;
            // Levels are found by ID + 1, so a current level of 4 picks level 5; this needs level
            // IDs to follow each other.
            var newLevelDB = p.SingleOrDefault(m => m.ID == lastLevelID + 1);

            up.CurrUserSelLevelID = newLevelDB.ID;

            SendNotification("GameRestart");
        }
    }
}
