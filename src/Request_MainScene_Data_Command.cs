/*
 * Starts the menu by informing the ads manager and playing MenuBGM. It shows the Main view only on
 * the first call in the process, and later calls show SelectCar instead.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.Game.Scripts.Unity;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine.SceneManagement;

public class Request_MainScene_Data_Command : MonoCommand
{
    public new const string NAME = "Request_MainScene_Data";
    /// <summary>
    /// This flag is static, so it persists across command instances for the app's lifetime and is
    /// never reset here.
    /// </summary>
    private static bool IsFirstEnterMenu=true;
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        GameAdsManager.GameStart();
        SendNotification("Play_Sound", new Play_Sound_Arg("MenuBGM", true));

        if (IsFirstEnterMenu)
        {
            IsFirstEnterMenu = false;
            SendNotification("ShowView", "Main");
        }
        else
        {
            SendNotification("ShowView", "SelectCar");
        }
       
    }

 
}
