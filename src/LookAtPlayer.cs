/*
 * Each physics step, turns this object toward the root of the Player-tagged object.
 */
using UnityEngine;

public class LookAtPlayer : MonoBehaviour
{
    public Transform TargetPoint;

    public void FixedUpdate()
    {
        if (TargetPoint == null)
        {
            var player = GameObject.FindWithTag("Player");
            if(player != null)
             TargetPoint = player.transform.root;
        }
        // Nothing turns until a target is found.
        if (TargetPoint == null) return;

        transform.LookAt(TargetPoint);
        // Adds a half turn about local Y so that the object's -Z side, not its +Z side, faces the
        // target.
        transform.localRotation *= Quaternion.Euler(0, 180, 0);
    }
}
