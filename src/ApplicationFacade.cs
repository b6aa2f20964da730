using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's single facade. Startup registers the two commands that start PureMVC; the others are
/// registered by Request_InitPureMVC_Command.
/// </summary>
public class ApplicationFacade : Facade
{
    /// <summary>
    /// Hides the base Instance so the first call creates an ApplicationFacade.
    /// </summary>
    public new static IFacade Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ApplicationFacade();
            }
            return instance;
        }
    }

    public void Startup()
    {
        RegisterCommand(StartupCommand.NAME, typeof(StartupCommand));
        RegisterCommand(Request_InitPureMVC_Command.NAME, typeof(Request_InitPureMVC_Command));
        SendNotification(StartupCommand.NAME);
    }

    public void SceneLoaded(Scene scene)
    {
        SendNotification(EventsEnum.SceneLoaded, new SceneArg(scene.name));
    }

    public void SceneReadyUnLoad(Scene scene)
    {
        SendNotification(EventsEnum.SceneReadyUnLoad, new SceneArg(scene.name));
    }
}
