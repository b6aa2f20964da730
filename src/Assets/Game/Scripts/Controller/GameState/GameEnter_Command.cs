/*
 * Starts a round: loads LevelScene, resets the level state on LevelProxy, then starts five
 * coroutines that poll the proxy's flags and counters. Four of them end the round by sending
 * GameOver and then stop: the parking watcher sends true, and the wheel-on-road, water and
 * countdown watchers send false. The fifth keeps recording the player's transform for rewinding
 * while the proxy allows it.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;
using UnityEngine;

namespace Assets.Game.Scripts.Controller.GameState
{
    public class GameEnter_Command : MonoCommand, ICommand
    {
        public new const string NAME = "GameEnter";

        public override void Execute(INotification notification)
        {
            base.Execute(notification);
            GameAdsManager.LoadGame();
            Time.timeScale = 1;
            SendNotification("LoadScene", new SceneArg("LevelScene", UnityEngine.SceneManagement.LoadSceneMode.Single));
            var levelProxy = GetProxy<LevelProxy>();
            levelProxy.InitGameState();
            StartTask();
        }

        /// <summary>
        /// Waits for CarParkingState, shows a three-second countdown, then polls every 0.1 s. If
        /// the state holds through the whole loop, the round ends with GameOver true; otherwise the
        /// countdown is hidden and the wait starts over.
        /// </summary>
        private System.Collections.IEnumerator ParkingHand(LevelProxy levelProxy)
        {
            float delyTime = 3f, waitTime = 0.1f;
            while (true)
            {
                yield return new WaitWhile(() => !levelProxy.CarParkingState);
                SendNotification("Response_ParkingTimeCount", new CarParkingHand_Data {flag = true, needTime = delyTime});

                // The bound is delyTime + 1, so the state must hold for roughly 4 s (about 41
                // steps of 0.1 s), a second longer than the 3 s shown.
                for (var i = 0f; i <= delyTime + 1f; i += waitTime)
                {
                    yield return new WaitForSeconds(waitTime);
                    if (!levelProxy.CarParkingState)
                        break;
                }

                // The loop ends either by break, when parking was left, or by running out; only
                // running out leaves the state true here.
                if (levelProxy.CarParkingState)
                {
                    SendNotification("GameOver", true);
                    yield break;
                }
                else
                    SendNotification("Response_ParkingTimeCount", new CarParkingHand_Data {flag = false});
            }
        }

        private void StartTask()
        {
            var levelProxy = GetProxy<LevelProxy>();
            // The coroutines run on the GameStart singleton so they outlive the scene load; the
            // watchers end after sending GameOver, and GameOver stops the rewind log with them.
            SingletonMono<GameStart>.Instance.StartCoroutine(ParkingHand(levelProxy));
            SingletonMono<GameStart>.Instance.StartCoroutine(WheelRoadHand(levelProxy));
            SingletonMono<GameStart>.Instance.StartCoroutine(CarWaterHand(levelProxy));
            SingletonMono<GameStart>.Instance.StartCoroutine(TimeCountHand(levelProxy));
            SingletonMono<GameStart>.Instance.StartCoroutine(TimeBackLog());
        }

        /// <summary>
        /// Counts whole seconds of unbroken water contact. With waitTime 1 and timeOut 3, the count
        /// reaches 4 &gt; 3 on the fourth tick, so about 4 s in water ends the round. Leaving
        /// earlier goes back to waiting, and the count is reset before the next contact.
        /// </summary>
        private System.Collections.IEnumerator CarWaterHand(LevelProxy levelProxy)
        {
            float Triggertime = 0, timeOut = 3f, waitTime = 1f;
            while (true)
            {
                Triggertime = 0;
                yield return new WaitWhile(() => !levelProxy.CarTriggerWaterState);
                while (levelProxy.CarTriggerWaterState)
                {
                    yield return new WaitForSeconds(waitTime);
                    Triggertime += waitTime;
                    if (Triggertime > timeOut)
                    {
                        SendNotification("GameOver", false);
                        yield break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the same way as CarWaterHand, but for the wheels touching the road, and it only
        /// starts watching after a 10 s grace period.
        /// </summary>
        private System.Collections.IEnumerator WheelRoadHand(LevelProxy levelProxy)
        {
            float delyTime = 10f;
            float Triggertime = 0, timeOut = 3f, waitTime = 1f;

            yield return new WaitForSeconds(delyTime);
            while (true)
            {
                Triggertime = 0;
                yield return new WaitWhile(() => !levelProxy.CarWheelTriggerRoadState);
                while (levelProxy.CarWheelTriggerRoadState)
                {
                    yield return new WaitForSeconds(waitTime);
                    Triggertime += waitTime;
                    if (Triggertime > timeOut)
                    {
                        SendNotification("GameOver", false);
                        yield break;
                    }
                }
            }
        }

        /// <summary>
        /// Every 0.3 s it adds the player's transform to the rewind log. The LevelScene mediator is
        /// looked up lazily and retried each tick while the lookup still gives null.
        /// </summary>
        private System.Collections.IEnumerator TimeBackLog()
        {
            var levelProxy = GetProxy<LevelProxy>();
            LevelSceneMediator levelScene = null;
            while (true)
            {
                yield return new WaitForSeconds(0.3f);
                if (levelScene == null)
                {
                    levelScene = Facade.RetrieveMediator("LevelScene") as LevelSceneMediator;
                    if (levelScene == null) continue;
                }
                // PlayerTransform is tested with Unity's bool conversion, which is false for null
                // or destroyed objects.
                if (levelProxy.CanLogTimeBack && levelScene.PlayerTransform)
                    levelProxy.AddTimeBack(levelScene.PlayerTransform);
            }
        }

        /// <summary>
        /// Sends the current value, then decrements it, and ends with GameOver false once it drops
        /// below zero. Starting at 2, it sends 2, 1 and 0 over three seconds, then reaches -1 and
        /// ends.
        /// </summary>
        private System.Collections.IEnumerator TimeCountHand(LevelProxy levelProxy)
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                SendNotification("Response_TimeCount", levelProxy.CurrDownCountTime);
                levelProxy.CurrDownCountTime--;
                if (levelProxy.CurrDownCountTime < 0)
                {
                    SendNotification("GameOver", false);
                    yield break;
                }
            }
        }
    }
}
