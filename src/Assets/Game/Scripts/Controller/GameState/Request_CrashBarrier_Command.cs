using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    /// <summary>
    /// Runs only the base command; a barrier crash changes no game state here.
    /// </summary>
    public class Request_CrashBarrier_Command : MonoCommand
    {
        public new const string NAME = "Request_CrashBarrier";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
        }
    }
}
