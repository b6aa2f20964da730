/*
 * Copies the bool from the notification body into LevelProxy.CarParkingState. A null or non-bool
 * body makes the unboxing cast throw, and nothing else is sent.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class Request_CarParkingState_Command : MonoCommand
    {
        public new const string NAME = "Request_CarParkingState";
        
        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            bool isParkState = (bool)notification.Body;
            LevelProxy levelProxy = GetProxy<LevelProxy>();
            levelProxy.CarParkingState = isParkState;
        }
    }
}
