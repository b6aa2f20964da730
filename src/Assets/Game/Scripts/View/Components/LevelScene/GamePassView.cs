namespace Assets.Game.Scripts.View.Components.LevelScene
{
    /// <summary>
    /// Tells that every level is passed; its text and Exit button come with its layout.
    /// </summary>
    public class GamePassView : ViewMono
    {
    }
}
