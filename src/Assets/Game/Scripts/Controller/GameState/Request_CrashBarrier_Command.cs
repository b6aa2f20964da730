using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    /// <summary>
    /// Each barrier hit uses up one of the allowed collisions; when none are left the crash view
    /// opens.
    /// </summary>
    public class Request_CrashBarrier_Command : MonoCommand
    {
        public new const string NAME = "Request_CrashBarrier";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CanCollisionNum--;
            if (levelProxy.CanCollisionNum <= 0)
                SendNotification("ShowView", "Crash");
        }
    }
}
