/*
 * Drives a whole-number time slider keyed "sldTime" that is given a range and read back as an int.
 */
using UnityEngine.UI;

namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class GameTimeBackView : ViewMono
    {
        protected override string AnimType
        {
            get { return "None"; }
        }
        public int SliderTimeValue
        {
            get
            {
                var slider = GetSlider("sldTime");
                // The cast truncates toward zero, but with wholeNumbers set by InitTimeLogState
                // the value is already whole.
                return (int) slider.value;
            }
            set { UpdateSliderValue("sldTime", value); }
        }

        /// <summary>
        /// Starts the slider at its top; e.g. (0, 30) gives a 0 to 30 slider reading 30 until
        /// moved.
        /// </summary>
        public void InitTimeLogState(int minLogPoint,int maxLogPoint)
        {
            var slider = GetSlider("sldTime");
            slider.wholeNumbers = true;
            slider.maxValue = maxLogPoint;
            slider.minValue = minLogPoint;
            slider.value = slider.maxValue;
        }
    }
}
