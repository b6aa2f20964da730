/*
 * A single level tile. UpdateInfo stores the LevelDB and callback, labels the tile with its ID,
 * and shows the lock image and needed gold when the level is not owned. SetSelectStateById
 * highlights the tile whose ID matches. Clicks report the ID only for owned levels.
 */
using Assets.GameDir.Scripts.Model.VO;
using System;
using UnityEngine.EventSystems;

public class UILevel : ViewMono, IPointerClickHandler
{
    public LevelDB CurrData;
    public Action<int> OnClickAction;
    public void OnPointerClick(PointerEventData eventData)
    {
        if (OnClickAction != null && CurrData != null && CurrData.IsHave)
            OnClickAction(CurrData.ID);
    }
    public void UpdateInfo(LevelDB data, Action<int> onClickAction)
    {
        CurrData = data;
        OnClickAction = onClickAction;
        UpdateText("txtName", data.ID);
        SetLockState(!data.IsHave);
        if (!data.IsHave)
        {
            UpdateText("txtNeedGold", data.NeedGold);
        }
    }

    private void SetLockState(bool flag)
    {
        SetImageState("imgLock", flag);
    }

    public void SetSelectStateById(int id)
    {
        // CurrData must already be set by UpdateInfo.
        SetSelectState(id == CurrData.ID);
    }
    public void SetSelectState(bool flag)
    {
        SetImageState("imgSelect", flag);
    }
}
