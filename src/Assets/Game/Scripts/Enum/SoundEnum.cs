/*
 * Three sound names kept as compile-time string constants for lookup by name.
 */
namespace Assets.Game.Scripts.Enum
{
    public class SoundEnum
    {
        public const string Button = "Button";
        public const string MenuBGM = "MenuBGM";
        public const string GameBGM = "GameBGM";
    }
}
