/*
 * Scene view for a level. It fetches the LevelManager on awake and passes level and car spawning
 * to it, together with the callbacks for parking, obstacles, water, trigger points and wheel-road
 * contact. Writing SelTimeBackLog moves the player to a recorded transform.
 */
using Assets.Game.Scripts.Unity;
using System;
using Assets.Frame.UIPool;
using Assets.Game.Scripts.Arg;
using Assets.GameDir.Scripts.Model.VO;
using DG.Tweening;
using PureMVC.Interfaces;
using UnityEngine;
using UnityEngine.UI;

public class LevelScene : ViewBaseMono {
    public LevelManager levelManager;

    /// <summary>
    /// Write-only. It copies the recorded position, rotation and scale onto the player's transform.
    /// </summary>
    public TransformStruct SelTimeBackLog {
        set {
            levelManager.player.position = value.Position;
            levelManager.player.rotation = value.Rotate;
            levelManager.player.localScale = value.Scale;
        }
    }

    protected override void InitViewAwake() {
        base.InitViewAwake();
        // Every other member uses levelManager, so this lookup has to happen before them.
        levelManager = GetObjScript<LevelManager>();
    }

    public void UpdateLevel(LevelDB levelDb, Action<bool> carParkingSuccess, Action carObstacleTrigger,
        Action<bool> carTriggerWater, Action carTriggerPoint) {
        levelManager.SpawnerLevel(levelDb, carParkingSuccess, carObstacleTrigger, carTriggerWater, carTriggerPoint);
    }

    public void SpawnerPlay(CarDB carDb, Action<bool> wheelTriggerRoad) {
        levelManager.SpawnerCar(carDb, wheelTriggerRoad);
    }
}
