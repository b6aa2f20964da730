// Stands in for the game's ads and store SDK: each ad moment is printed ("Ad: <moment>"), store
// pages open through Application.OpenURL. No billing: nothing here is paid for.
using System;
using UnityEngine;

public static class GameAdsManager
{
    const string StorePage = "market://details?id=";

    public static void GameStart()
    {
        ShowAd("GameStart");
    }

    public static void LoadGame()
    {
        ShowAd("LoadGame");
    }

    public static void GameOver()
    {
        ShowAd("GameOver");
    }

    public static void GamePause()
    {
        ShowAd("GamePause");
    }

    public static void ExitGame()
    {
        ShowAd("ExitGame");
    }

    /// <summary>
    /// Plays the rewarded video to its end, then calls back.
    /// </summary>
    public static void ShowRewardVideo(Action onRewarded)
    {
        ShowAd("RewardVideo");
        if (onRewarded != null) onRewarded();
    }

    public static void RateGame()
    {
        OpenDownload(Application.identifier);
    }

    public static void ShareOther()
    {
        OpenDownload(Application.identifier);
    }

    public static void OpenDownload(string id)
    {
        Application.OpenURL(StorePage + id);
    }

    static void ShowAd(string moment)
    {
        Debug.Log("Ad: " + moment);
    }
}
