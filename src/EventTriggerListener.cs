using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands pointer events of its object to delegates.
/// </summary>
public class EventTriggerListener : EventTrigger
{
    public Action<GameObject> onUp;

    /// <summary>
    /// 获取物体上的监听，没有则添加
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        return go.GetOrCreateComponent<EventTriggerListener>();
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null) onUp(gameObject);
    }
}
