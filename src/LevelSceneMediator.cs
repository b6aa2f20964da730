/*
 * Connects the level scene object to the notification system. On registration it sends
 * Request_LevelScene_Data, then hands the returned level and car data to the scene and wires the
 * scene's trigger events to Request_ notifications. It extends MediatorBaseMono rather than
 * MediatorMono, so no UI control callbacks are bound and the view is not moved under a canvas. A
 * selected time-back entry is pushed into the scene as a TransformStruct.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.View.Components.LevelScene;
using PureMVC.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class LevelSceneMediator : MediatorBaseMono<LevelScene>
{
    public const string NAME = "LevelScene";

    public LevelSceneMediator() : base(NAME)
    {
    }
    /// <summary>
    /// Reads the player through levelManager on each access, so it only works while the view
    /// exists.
    /// </summary>
    public Transform PlayerTransform
    {
        get { return View.levelManager.player; }
    }
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = base.ListNotificationInterests();
        list.Add("Response_LevelScene_Data");
        list.Add("Response_SelectTimeBackLog");
        return list;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.Name)
        {
            case "Response_LevelScene_Data":
                Response_LevelScene_Data(notification.Body as LevelScene_Data);
                break;
            case "Response_SelectTimeBackLog":
                Response_SelectTimeBackLog(notification.Body as TransformStruct);
                break;
        }
    }
    void Response_SelectTimeBackLog(TransformStruct transformStruct)
    {
        View.SelTimeBackLog = transformStruct;
    }
    private void Response_LevelScene_Data(LevelScene_Data data)
    {
        // The four callbacks and the wheel callback are in place before levelManager.Active runs,
        // so events raised once the level is active are already routed to notifications.
        View.UpdateLevel(data.LevelDb,CarParkingSuccess, CarObstacleTrigger, CarTriggerWater, CarTriggerPoint);
        View.SpawnerPlay(data.CarDb, WheelTriggerRoad);
        // Activation comes last, after the level is set up and the car is spawned.
        View.levelManager.Active();
    }

    private void CarTriggerPoint()
    {
        SendNotification("Request_CarTriggerPoint");
    }
    protected override void InitMediator()
    {
        base.InitMediator();
        SendNotification("Request_LevelScene_Data");
    }

    private void CarObstacleTrigger()
    {
        SendNotification("Request_CrashBarrier");
    }

    private void CarParkingSuccess(bool readyState)
    {
        SendNotification("Request_CarParkingState", readyState);
    }

    private void WheelTriggerRoad(bool IsTrigger)
    {
        SendNotification("Request_CarWheelTriggerRoadState", IsTrigger);
    }

    private void CarTriggerWater(bool IsTrigger)
    {
        Debug.LogError("CarTriggerWater:" + IsTrigger);
        SendNotification("Request_CarTriggerWaterState", IsTrigger);
    }

}
