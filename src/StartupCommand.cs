/*
 * Boots the game: it registers the PureMVC commands and proxies first, since GetProxy depends on
 * them. It then seeds the database on the first launch only, prepares the sound manager and loads
 * the main scene.
 */
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class StartupCommand : MonoCommand, ICommand
{
    public new const string NAME = "StartUp";

    public override void Execute(INotification notification)
    {
        SendNotification(Request_InitPureMVC_Command.NAME);
        var p = GetProxy<GameProxy>();
        if (p.FirstEnterGame)
        {
            p.FirstEnterGame = false;
            SendNotification(Request_InitDBData_Command.NAME);
        }

        var s = GetProxy<SoundProxy>();
        s.SetSoundManager();

        SendNotification("LoadScene", new SceneArg("MainScene"));
    }
}
