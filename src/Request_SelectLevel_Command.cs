/*
 * Starts a chosen level whose ID is in the body, accepting only an existing, owned level. That
 * level becomes the user's selection, the Loading view is shown, and GameEnter is sent two seconds
 * later.
 */
using System.Collections;
using Assets.Game.Scripts.Model.Proxy;
using Assets.Game.Scripts.Unity;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using UnityEngine;

public class Request_SelectLevel_Command : MonoCommand
{
    public new const string NAME = "Request_SelectLevel";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        int LevelId = (int)notification.Body;
        LevelProxy levelProxy = GetProxy<LevelProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        LevelDB levelDb = levelProxy.SingleOrDefault(m => m.ID == LevelId);

        if (levelDb != null&&levelDb.IsHave)
        {
            userProxy.CurrUserSelLevelID = LevelId;
            SendNotification("ShowView", "Loading");
            // The coroutine runs on GameStart, so StopAllCoroutines in GameOver or GameRestart
            // would cancel a pending GameEnter.
            SingletonMono<GameStart>.Instance.StartCoroutine(DelyStartGame());
        }
    }
    IEnumerator DelyStartGame()
    {
        // WaitForSeconds uses scaled time, so it does not finish while the time scale is zero.
        yield return new WaitForSeconds(2f);
        SendNotification("GameEnter");
    }

}
