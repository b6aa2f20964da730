/*
 * Reports through the InitEvent callback when a Player-tagged collider enters (true) or leaves
 * (false) this object's trigger. Nothing is sent before InitEvent is called.
 */
using System;
using UnityEngine;

public class WaterTriggerCheck : MonoBehaviour
{
    private Action<bool> carTriggerWater;

    public void InitEvent(Action<bool> carTriggerWater)
    {
        this.carTriggerWater = carTriggerWater;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && carTriggerWater != null)
            carTriggerWater(true);
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && carTriggerWater != null)
            carTriggerWater(false);
    }
}
