/*
 * Reports each collision with an object tagged Player through the callback given to InitEvent,
 * which replaces any earlier one; before InitEvent, or with null, collisions are ignored.
 */
using System;
using UnityEngine;

public class BarrierCollisionCheck : MonoBehaviour
{
    private Action carObstacleTrigger;

    public void InitEvent(Action carObstacleTrigger)
    {
        this.carObstacleTrigger = carObstacleTrigger;
    }

    public void OnCollisionEnter(Collision collision)
    {
        // Every hit by a "Player"-tagged object reports.
        if (collision.gameObject.CompareTag("Player") && carObstacleTrigger != null)
            carObstacleTrigger();
    }
}
