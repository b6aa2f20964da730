/*
 * Shows in-level counters and a parking timer: time and crash counts become labelled text, their
 * images are shown or hidden, and ParkingTimeHand resets a fill image and starts or stops a
 * coroutine that fills it over a given time.
 */
using System.Collections;

namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class StateView : ViewMono
    {
        protected override string AnimType
        {
            get { return "None"; }
        }

        public int TimeCount
        {
            set
            {
                // E.g. 12 becomes "TimeCount:12".
                string s = string.Format("TimeCount:{0}", value);
                UpdateText("txtTimeCount", s);
            }
        }

        public int CrashCount
        {
            set
            {
                string s = string.Format("CrashCount:{0}", value);
                UpdateText("txtCrashCount", s);
            }
        }

        public bool TimeCountShowState
        {
            set
            {
                SetImageState("imgTimeCount", value);
            }
        }

        public bool CrashCountShowState
        {
            set
            {
                SetImageState("imgCrashCount", value);
            }
        }

        public void ParkingTimeHand(bool flag,float needTime=0)
        {
            SetImageFillAmount("imgParkingTimeCount", 0);
            SetImageState("imgParkingTimeCount", flag);
            if (flag)
            {
                // Started by name because StopCoroutine with a string stops only coroutines
                // started by that name.
                StartCoroutine("StartReadyVal", needTime);
            }
            else
            {
                StopCoroutine("StartReadyVal");
            }
        }
        /// <summary>
        /// After each 0.05 s wait the elapsed time grows by 0.05 and the fill becomes
        /// elapsed/needTime; e.g. needTime 1 takes about 20 steps. The default needTime of 0 runs
        /// one step, dividing by zero.
        /// </summary>
        IEnumerator StartReadyVal(float needTime)
        {
            float currTime = 0f;
            float delyTime = 0.05f;
            while (currTime <= needTime)
            {
                yield return new UnityEngine.WaitForSeconds(delyTime);
                currTime += delyTime;
                SetImageFillAmount("imgParkingTimeCount", currTime / needTime);
            }
        }
    }
}
