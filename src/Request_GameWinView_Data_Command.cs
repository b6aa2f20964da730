/*
 * Builds the win screen's data from the level whose ID matches the user's current selection and
 * from the proxy's current coin reward, then sends it as the response; if no level matches,
 * CurrLevelDB is null.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;

public class Request_GameWinView_Data_Command : MonoCommand, PureMVC.Interfaces.ICommand
{
    public new const string NAME = "Request_GameWinView_Data";

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        var userProxy = GetProxy<UserProxy>();
        var p = GetProxy<LevelProxy>();
        var lastLevelID = userProxy.CurrUserSelLevelID;
        var newData = new GameWinView_Data
        {
            CurrLevelDB = p.SingleOrDefault(m => m.ID == lastLevelID),
            RewardCoin = p.CurrRewardCoin
        };
        SendNotification("Response_GameWinView_Data", newData);
    }
}
