using System;
using UnityEngine;

public class PointTriggerCheck : MonoBehaviour
{
    private Action carTriggerPoint;
    //是否已触发
    private bool triggerState;

    public void InitEvent(Action carTriggerPoint)
    {
        this.carTriggerPoint = carTriggerPoint;
    }

    public void OnTriggerEnter(Collider other)
    {
        // Each point reports once, on the first entry of a "Player"-tagged collider.
        if (!triggerState && other.gameObject.CompareTag("Player") && carTriggerPoint != null)
        {
            triggerState = true;
            carTriggerPoint();
        }
    }
}
