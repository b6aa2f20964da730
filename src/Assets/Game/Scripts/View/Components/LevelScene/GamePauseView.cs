/*
 * Sets a pause panel's toggles: a plain music toggle, plus three controller-mode toggles whose
 * setters also lock the control once it is switched on.
 */
namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class GamePauseView : ViewMono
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
        /// Interactable is passed the inverse of the value, so a mode toggle set to true cannot be
        /// clicked, while one set to false stays clickable.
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
