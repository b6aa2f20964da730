/*
 * A single grade tile. UpdateInfo stores the GradeTypeDB and click callback, shows the lock marks
 * and needed gold when the grade is not owned, and loads the tile image from Resources. A pointer
 * click then reports the grade ID, even for a locked grade.
 */
using Assets.GameDir.Scripts.Model.VO;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIGrade : ViewMono, IPointerClickHandler
{
    public GradeTypeDB CurrData;
    public Action<int> OnClickAction;
    public void OnPointerClick(PointerEventData eventData)
    {
        // The click is dropped until UpdateInfo has supplied both the data and the callback.
        if (OnClickAction != null && CurrData != null)
            OnClickAction(CurrData.ID);
    }
    public void UpdateInfo(GradeTypeDB data, Action<int> onClickAction)
    {
        CurrData = data;
        OnClickAction = onClickAction;
        SetLockState(!data.IsHave);
        if (!data.IsHave)
        {
            UpdateText("txtNeedGold", data.NeedGold);
        }

        // A missing resource yields null, and the current image is left unchanged.
        Sprite gradeSprite = Resources.Load<Sprite>(data.Image);
        if(gradeSprite)
            UpdateImage("imgGrade", gradeSprite);
    }

    private void SetLockState(bool flag)
    {
        SetImageState("imgState", flag);
        SetTextState("txtNeedGold", flag);
    }
}
