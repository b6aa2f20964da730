/*
 * On Start, runs the static LevelManager.MapLoadComplete callback and then clears it so it fires
 * only once. If no callback is set, it logs an error instead. Either way it destroys its own
 * object.
 */
using Assets.Game.Scripts.Unity;
using UnityEngine;

public class MapLoadCompleteSc : MonoBehaviour
{
    // Start is called before the first frame update
    public void Start()
    {
        if (LevelManager.MapLoadComplete != null)
        {
            LevelManager.MapLoadComplete();
            LevelManager.MapLoadComplete = null;
        }
        else
        {
            Debug.LogError("MapLoaded Event Fail!");
        }

        Destroy(gameObject);
    }
}
