/*
 * Stores the bool body in LevelProxy.CarTriggerWaterState. A null or non-bool body makes the
 * unboxing cast throw before the proxy is touched.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class Request_CarTriggerWaterState_Command : MonoCommand
    {
        public new const string NAME = "Request_CarTriggerWaterState";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            bool isWaterState = (bool)notification.Body;
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CarTriggerWaterState = isWaterState;
        }
    }
}
