/*
 * Loads the scene named in a SceneArg body. For a Single-mode load it first calls
 * GameStart.UnLoadScene, so the facade hears about the active scene before SceneManager replaces
 * it; Additive loads skip that step.
 */
using UnityEngine.SceneManagement;

public class LoadSceneCommand : MonoCommand
{
    public new const string NAME = EventsEnum.LoadScene;

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        SceneArg sceneArg = notification.Body as SceneArg;
        // The body is not null-checked, so a missing or wrong-typed body throws here.
        if (sceneArg.LoadSceneMode==LoadSceneMode.Single)
        {
            GameStart.UnLoadScene();
        }
        
        SceneManager.LoadScene(sceneArg.SceneName, sceneArg.LoadSceneMode);
    }
}
