/*
 * Turns pointer presses on a UI element into calls of a callback, passing the input it stands for
 * with true on press and false on release. Events are ignored until InitEvent sets the callback.
 */
using System;
using Assets.Game.Scripts.Enum;
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonDownUP : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private InputOperaEnum InputOperaEnum;
    private Action<InputOperaEnum, bool> OnClickAction;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (OnClickAction != null) OnClickAction(InputOperaEnum, true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnClickAction != null) OnClickAction(InputOperaEnum, false);
    }

    public void OnDisable()
    {
        // Sends a release when the object is disabled, so a button hidden while held does not
        // leave its input stuck pressed.
        if (OnClickAction != null) OnClickAction(InputOperaEnum, false);
    }

    public void InitEvent(InputOperaEnum inputOperaEnum, Action<InputOperaEnum, bool> onClickAction)
    {
        OnClickAction = onClickAction;
        InputOperaEnum = inputOperaEnum;
    }
}
