using System;
using Assets.GameDir.Scripts.Model.VO;
using UnityEngine;

namespace Assets.Game.Scripts.Unity
{
    /// <summary>
    /// Object of the level scene that spawns the level and the player's car. Its InputSystem,
    /// RCC_Camera and CarSpawnerManager sit on the same object.
    /// </summary>
    public class LevelManager : MonoBehaviour
    {
        /// <summary>
        /// Set before the map scene loads; the map's MapLoadCompleteSc calls it once.
        /// </summary>
        public static Action MapLoadComplete;

        public Transform player;
        public InputSystem inputSystem;
        public RCC_Camera rccCamera;
        private CarSpawnerManager carSpawnerManager;
        //当前关卡
        private GameObject level;

        private void Awake()
        {
            inputSystem = GetComponent<InputSystem>();
            rccCamera = GetComponent<RCC_Camera>();
            carSpawnerManager = GetComponent<CarSpawnerManager>();
        }

        /// <summary>
        /// Instantiates the level prefab and hands each callback to the level's trigger scripts.
        /// </summary>
        public void SpawnerLevel(LevelDB levelDb, Action<bool> carParkingSuccess, Action carObstacleTrigger,
            Action<bool> carTriggerWater, Action carTriggerPoint)
        {
            level = Instantiate(Resources.Load<GameObject>(levelDb.Prefab));
            foreach (var item in level.GetComponentsInChildren<ParkingTriggerCheck>())
                item.InitEvent(carParkingSuccess);
            foreach (var item in level.GetComponentsInChildren<BarrierCollisionCheck>())
                item.InitEvent(carObstacleTrigger);
            foreach (var item in level.GetComponentsInChildren<WaterTriggerCheck>())
                item.InitEvent(carTriggerWater);
            foreach (var item in level.GetComponentsInChildren<PointTriggerCheck>())
                item.InitEvent(carTriggerPoint);
        }

        /// <summary>
        /// Spawns the car at the level's StartPoint and makes it the player; SpawnerLevel must run
        /// first.
        /// </summary>
        public void SpawnerCar(CarDB carDb, Action<bool> wheelTriggerRoad)
        {
            Transform startPoint = GameObjectUtil.DeepFindChildTransformByName(level, "StartPoint");
            GameObject car = carSpawnerManager.SpawnerCar(carDb, startPoint);
            player = car.transform;
            car.GetComponent<RoadCollisionCheck>().InitEvent(wheelTriggerRoad);
            inputSystem.vehicleController = car.GetComponent<VehicleController2017>();
        }

        /// <summary>
        /// Lets the player drive the car.
        /// </summary>
        public void Active()
        {
            inputSystem.vehicleController.canControll = true;
        }
    }
}
