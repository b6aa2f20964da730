/*
 * Loads the selected level's scene additively, and once loading completes makes it the active
 * scene and shows the in-game views. Execute registers MapLoadComplete with LevelManager before
 * sending LoadScene, so the callback is in place when loading finishes.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using Assets.Game.Scripts.Unity;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine.SceneManagement;

public class Request_LevelScene_Data_Command : MonoCommand
{
    public new const string NAME = "Request_LevelScene_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        LevelProxy levelProxy = GetProxy<LevelProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        LevelDB levelDb = levelProxy.SingleOrDefault(m => m.ID == userProxy.CurrUserSelLevelID);

        // This assigns rather than adds, so any earlier callback is replaced.
        LevelManager.MapLoadComplete = MapLoadComplete;
        SendNotification("LoadScene", new SceneArg(levelDb.Scene, LoadSceneMode.Additive));
    }

    private void MapLoadComplete()
    {
        SendNotification("Stop_Sound", new Stop_Sound_Arg(true, false));
      
        UserProxy userProxy = GetProxy<UserProxy>();
        LevelProxy levelProxy = GetProxy<LevelProxy>();
        CarProxy carProxy = GetProxy<CarProxy>();
        // The lookups are repeated here, so they use the selection as it stands when loading
        // completes.
        LevelDB levelDb = levelProxy.SingleOrDefault(m => m.ID == userProxy.CurrUserSelLevelID);
        CarDB carDb = carProxy.SingleOrDefault(m => m.ID == userProxy.CurrUserSelCarID);

       
        // Additive loading leaves the earlier scene active, so this switches the active scene to
        // the level by name, which is where newly created objects go.
        SceneManager.SetActiveScene(SceneManager.GetSceneByName(levelDb.Scene));

        SendNotification("ShowView", "State");
        SendNotification("ShowView", "Controller");
        SendNotification("ShowView", "LevelInfo");
        LevelScene_Data data = new LevelScene_Data
        {
            LevelDb = levelDb,
            CarDb = carDb
        };

        SendNotification("Response_LevelScene_Data", data);
    }
}
