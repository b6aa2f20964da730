/*
 * Sets a settings panel's toggles: a plain music toggle, plus three controller-mode toggles whose
 * setters lock the control once it is on.
 */
namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class NormalSettingView : ViewMono
    {
        protected override string AnimType
        {
            get { return "None"; }
        }
        public bool TogMusicState
        {
            set { UpdateToggleValue("togMusic", value); }
        }
        /// <summary>
        /// Interactable gets the inverse of the value, so a selected mode cannot be clicked again
        /// while the unselected ones can.
        /// </summary>
        public bool TogSteeringState
        {
            set
            {
                UpdateToggleValue("togSteering", value);
                SetToggleInteractable("togSteering", !value);
            }
        }
        public bool TogTiltState
        {
            set
            {
                UpdateToggleValue("togTilt", value);
                SetToggleInteractable("togTilt", !value);
            }
        }
        public bool TogButtonsState
        {
            set
            {
                UpdateToggleValue("togButtons", value);
                SetToggleInteractable("togButtons", !value);
            }
        }
    }
}
