/*
 * Takes an int log point from the body and passes it to LevelProxy.CacheTimeBackLog. Whatever that
 * returns is sent as the body of Response_SelectTimeBackLog.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class Request_SelectTimeBackLog_Command : MonoCommand
    {
        public new const string NAME = "Request_SelectTimeBackLog";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            int point = (int)notification.Body;
            LevelProxy levelProxy = GetProxy<LevelProxy>();

            SendNotification("Response_SelectTimeBackLog",levelProxy.CacheTimeBackLog(point));
        }
    }
}
