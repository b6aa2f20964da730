/*
 * Each notification adds 30 to LevelProxy.CurrDownCountTime, so 12 becomes 42. The body is
 * ignored, and every repeated notification extends the time again.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class Request_CarTriggerPoint_Command : MonoCommand
    {
        public new const string NAME = "Request_CarTriggerPoint";
        
        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CurrDownCountTime += 30;
        }
    }
}
