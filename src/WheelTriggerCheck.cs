/*
 * Checks once a second whether most of this object's child wheel colliders are off the ground.
 * FixedUpdate then times how long that state lasts.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class WheelTriggerCheck : MonoBehaviour
{
    private bool triggerState;
    private float triggerTime;
    private List<WheelCollider> wheelList;
    private int wheelNotTriggerCount;

    // Start is called before the first frame update
    public void Start()
    {
        wheelList = transform.GetComponentsInChildren<WheelCollider>().ToList();
        StartCoroutine(CheckWheel());
    }

    private IEnumerator CheckWheel()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            wheelNotTriggerCount = wheelList.Count(m => m.isGrounded == false);
            // Needs strictly more than half. With four wheels, three or four airborne set the
            // state and two do not; integer division makes five wheels need three.
            if (wheelNotTriggerCount > wheelList.Count / 2)
            {
                triggerState = true;
            }
            else
            {
                triggerState = false;
                triggerTime = 0;
            }
        }
    }


    public void FixedUpdate()
    {
        if (!triggerState) return;
        triggerTime += Time.deltaTime;
        if (triggerTime > 1.5f)
        {
        }
    }
}
