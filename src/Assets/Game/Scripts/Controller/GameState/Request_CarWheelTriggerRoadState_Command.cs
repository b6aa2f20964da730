/*
 * Stores the bool body in LevelProxy.CarWheelTriggerRoadState, overwriting any earlier value. A
 * null or non-bool body makes the unboxing cast throw before the proxy is read.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class Request_CarWheelTriggerRoadState_Command : MonoCommand
    {
        public new const string NAME = "Request_CarWheelTriggerRoadState";
        
        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            bool isWheelRoadState = (bool)notification.Body;
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CarWheelTriggerRoadState = isWheelRoadState;
        }
        
    }
}
