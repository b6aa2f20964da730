/*
 * Once a second, counts the child wheel colliders whose ground hit is on a collider tagged Road.
 * It then reports through the InitEvent callback whether none of them are.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoadCollisionCheck : MonoBehaviour
{
    private bool OldFlag;
    //是否触发
    private bool triggerState;
    //地板碰撞数量
    private int wheelCollisionCount;
    //轮子List
    private List<WheelCollider> wheelList;
    //回调事件
    private Action<bool> wheelTriggerRoad;

    // Start is called before the first frame update
    public void Start()
    {
        wheelList = transform.GetComponentsInChildren<WheelCollider>().ToList();
        // Started by method name, so renaming CheckWheel stops the check without any compile
        // error.
        StartCoroutine("CheckWheel");
    }

    public void InitEvent(Action<bool> wheelTriggerRoad)
    {
        this.wheelTriggerRoad = wheelTriggerRoad;
    }


    private IEnumerator CheckWheel()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            wheelCollisionCount = wheelList.Count(m =>
            {
                var flag = m.GetGroundHit(out var wheelHit);
                if (flag && wheelHit.collider.CompareTag("Road")) return true;

                return false;
            });
           
            // Called every second, not only on change. It passes true when no wheel touches a Road
            // collider, for example when all wheels are in the air or on untagged ground.
            if (wheelTriggerRoad != null) wheelTriggerRoad(wheelCollisionCount <= 0);
        }
    }
}
