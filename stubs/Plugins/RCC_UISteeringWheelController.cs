// Stands in for Realistic Car Controller's RCC_UISteeringWheelController, the on-screen steering
// wheel: the host sets input (-1 full left .. 1 full right) as the player turns it.
using UnityEngine;

public class RCC_UISteeringWheelController : MonoBehaviour
{
    public float input;
}
