/*
 * Starts the PureMVC facade once and forwards Unity scene events to it. Start keeps this object
 * across scene loads, fetches the ApplicationFacade singleton and calls Startup. UnLoadScene and
 * OnLevelWasLoaded then hand the active scene to that facade.
 */
using UnityEngine.SceneManagement;

public class GameStart : SingletonMono<GameStart>
{

    /// <summary>
    /// Static so the static UnLoadScene can reach it; it stays null until Start has run, so both
    /// forwarders need Start to run first.
    /// </summary>
    static ApplicationFacade m_facade;

    void Start()
    {

        // Kept across scene loads so OnLevelWasLoaded still reaches the facade after every later
        // load.
        DontDestroyOnLoad(this.gameObject);
        m_facade = ApplicationFacade.Instance as ApplicationFacade;
        if (m_facade == null)
        {
            UnityEngine.Debug.Log("PureMVC Start Fail!");
            return;
        }
        m_facade.Startup();
        
    }

    public static void UnLoadScene()
    {
        m_facade.SceneReadyUnLoad(SceneManager.GetActiveScene());
    }

    /// <summary>
    /// Unity calls this after a scene loads; by then the new scene is the active one passed to the
    /// facade.
    /// </summary>
    public void OnLevelWasLoaded(int level)
    {
        m_facade.SceneLoaded(SceneManager.GetActiveScene());
    }
}
