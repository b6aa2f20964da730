/*
 * Pushes controller settings into a settings panel: the list of controller names and the selected
 * index go to the drop-down keyed "drpController", and three scale values go to the sliders for
 * arrows, gravity response and keyboard, all through ViewMono helpers.
 */
namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class ControllerSettingView : ViewMono
    {
        protected override string AnimType
        {
            get { return "None"; }
        }

        public System.Collections.Generic.List<string> ControllerTypeData
        {
            set { UpdateDropDownAllItem("drpController", value); }
        }

        public int ControllerType
        {
            set { UpdateDropDownValue("drpController", value); }
        }

        public float ArrowScale
        {
            set { UpdateSliderValue("sldArrow", value); }
        }

        public float GravityResponseScale
        {
            set { UpdateSliderValue("sldGravityResponse", value); }
        }

        public float KeyboardScale
        {
            set { UpdateSliderValue("sldKeyboard", value); }
        }
    }
}
