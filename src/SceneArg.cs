using UnityEngine.SceneManagement;

/// <summary>
/// Body of LoadScene, SceneLoaded and SceneReadyUnLoad: a scene name and how it loads.
/// </summary>
public class SceneArg
{
    public SceneArg(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
    {
        SceneName = sceneName;
        LoadSceneMode = mode;
    }

    public string SceneName { get; set; }

    public LoadSceneMode LoadSceneMode { get; set; }
}
