/*
 * Builds the level selection view data from all levels, the player's coins and the selected level
 * ID, with CanNext always set to true here.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_SelectLevelView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_SelectLevelView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        LevelProxy levelProxy = GetProxy<LevelProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        int levelId = userProxy.CurrUserSelLevelID;
        // IDs below 1 count as no selection, so the first level's ID is used and saved instead;
        // for example, 0 becomes the first level's ID.
        if (levelId < 1)
        {
            levelId = levelProxy.FirstOrDefault().ID;
            userProxy.CurrUserSelLevelID=levelId;
        }

        SelectLevelView_Data data = new SelectLevelView_Data
        {
            CurrSelLevelID=levelId,
            CanNext=true,
            LevelList=levelProxy.ToList(),
            PlayerCoin=userProxy.CurrUserCoin
        };
        SendNotification("Response_SelectLevelView_Data", data);
    }
}
