/*
 * Writes the given string into the text element keyed "txtLevelInfo".
 */
namespace Assets.Game.Scripts.View.Components.LevelScene
{
    public class LevelInfoView : ViewMono
    {
        public string LevelInfoText
        {
            set { UpdateText("txtLevelInfo", value); }
        }
    }
}
