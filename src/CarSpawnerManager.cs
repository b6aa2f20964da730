/*
 * Loads car prefabs from Resources by CarDB.Prefab and keeps at most one spawned car, destroying
 * the previous one before each new spawn.
 */
using Assets.GameDir.Scripts.Model.VO;
using UnityEngine;

public class CarSpawnerManager : MonoBehaviour
{
    public Transform CarPos;
    private GameObject CurrCarObj;

    public void SetActiveDownState(bool flag)
    {
        if (flag)
        {
            if (!this.CarPos.gameObject.activeSelf) this.CarPos.gameObject.SetActive(true);
        }
        else
        {
            if (this.CarPos.gameObject.activeSelf) this.CarPos.gameObject.SetActive(false);
        }
    }

    public void DestroyCar()
    {
        if (null != CurrCarObj)
        {
            Destroy(CurrCarObj);
            CurrCarObj = null;
        }
    }

    public void ShowCar(CarDB data)
    {
        if (data == null) return;
        DestroyCar();
        var prefab = Resources.Load(data.Prefab) as GameObject;
        CurrCarObj = Instantiate(prefab);
        // With worldPositionStays false, the car sits under CarPos at its local origin and keeps
        // the prefab's local rotation and scale.
        CurrCarObj.transform.SetParent(CarPos, false);
        CurrCarObj.transform.localPosition = Vector3.zero;
    }

    public GameObject SpawnerCar(CarDB data, Transform startPoint)
    {
        if (data == null) return null;
        DestroyCar();

        // Replaces CarPos with the start point, so later ShowCar or SetActiveDownState calls act
        // on that point. The car itself is placed at the point's pose but not parented to it.
        CarPos = startPoint;
        var prefab = Resources.Load(data.Prefab) as GameObject;
        CurrCarObj = Instantiate(prefab, CarPos.position, CarPos.rotation);
        return CurrCarObj;
    }
}
