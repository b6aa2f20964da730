using System;
using UnityEngine;

public class ParkingTriggerCheck : MonoBehaviour
{
    private Action<bool> carParkingSuccess;

    public void InitEvent(Action<bool> carParkingSuccess)
    {
        this.carParkingSuccess = carParkingSuccess;
    }

    public void OnTriggerEnter(Collider other)
    {
        // Only "Player"-tagged colliders count: true when the car enters the spot, false when it
        // leaves.
        if (other.gameObject.CompareTag("Player") && carParkingSuccess != null)
            carParkingSuccess(true);
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && carParkingSuccess != null)
            carParkingSuccess(false);
    }
}
