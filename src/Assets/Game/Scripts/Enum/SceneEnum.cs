/*
 * Holds scene names as string constants. A SceneName given to LoadSceneCommand reaches
 * SceneManager.LoadScene unchanged, so it must match the scene's name exactly.
 */
namespace Assets.Game.Scripts.Enum
{
    public class SceneEnum
    {
        public const string Map1 = "Map1";
        /// <summary>
        /// SceneLoadedCommand shows the view named after the loaded scene, and ViewEnum.Level holds
        /// this same string.
        /// </summary>
        public const string LevelScene = "LevelScene";
        public const string OldShaMoScene = "OldShaMoScene";
        public const string WelcomeScene = "WelcomeScene";
        public const string MainScene = "MainScene";
        public const string NewShaMoScene = "NewShaMoScene";
        public const string Play3 = "Play3";


    }
}
