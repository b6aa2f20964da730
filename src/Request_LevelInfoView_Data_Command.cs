/*
 * Finds the level whose ID matches the user's selected level ID and sends that LevelDB object
 * itself, unchanged, in Response_LevelInfoView_Data.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;

public class Request_LevelInfoView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_LevelInfoView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        LevelProxy levelProxy = GetProxy<LevelProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();

        LevelDB levelDb = levelProxy.SingleOrDefault(m => m.ID == userProxy.CurrUserSelLevelID);
       
         SendNotification("Response_LevelInfoView_Data", levelDb);
    }
}
