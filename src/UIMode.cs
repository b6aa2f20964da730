/*
 * A single mode tile that works like a grade tile. UpdateInfo records the ModeTypeDB and callback,
 * shows the lock image and needed gold for modes not owned, and loads the image from Resources. A
 * click reports the mode ID whether or not the mode is owned.
 */
using Assets.GameDir.Scripts.Model.VO;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIMode : ViewMono, IPointerClickHandler
{
    public ModeTypeDB CurrData;
    public Action<int> OnClickAction;
    public void OnPointerClick(PointerEventData eventData)
    {
        if (OnClickAction != null && CurrData != null)
            OnClickAction(CurrData.ID);
    }
    public void UpdateInfo(ModeTypeDB data, Action<int> onClickAction)
    {
        CurrData = data;
        OnClickAction = onClickAction;
        SetLockState(!data.IsHave);
        if (!data.IsHave)
        {
            UpdateText("txtNeedGold", data.NeedGold);
        }

        Sprite modeSprite = Resources.Load<Sprite>(data.Image);
        // Unity objects test false when null, so a failed load keeps the previous sprite.
        if (modeSprite)
            UpdateImage("imgMode", modeSprite);
    }

    private void SetLockState(bool flag)
    {
        SetImageState("imgState", flag);
        SetTextState("txtNeedGold", flag);
    }
}
