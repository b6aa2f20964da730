/*
 * Grade selection view. It fills a scroll list with pooled UIGrade items, one for each grade
 * record. Each UpdateGradeList call first returns the previous items to the pool. An item click is
 * passed on through OnClickAction.
 */
using System;
using System.Collections.Generic;
using Assets.Frame.UIPool;
using Assets.GameDir.Scripts.Model.VO;
using UnityEngine;
using UnityEngine.UI;

public class SelectGradeView : ViewMono {
    private readonly List<UIGrade> GradeScripts = new List<UIGrade>();
    public Action<int> OnClickAction;
    private Transform ParentPosGrade;

    protected override string AnimType {
        get { return "FromUp"; }
    }

    protected override void InitViewAwake() {
        base.InitViewAwake();
        ParentPosGrade = transform.Find("Scroll View/Viewport/Content");
    }

    public void UpdateGradeList(List<GradeTypeDB> gradeVos) {
        ClearGradeList();
        for (var i = 0; i < gradeVos.Count; i++) {
            var item = Singleton<UIPool>.Instance.Spawn("UIGrade");
            item.transform.SetParent(ParentPosGrade, false);
            var script = item.GetOrCreateComponent<UIGrade>();
            // The lambda reads OnClickAction when the click happens, so the handler can be
            // assigned or replaced after the list is built. Clicks are dropped while it is null.
            script.UpdateInfo(gradeVos[i], arg => {
                if (OnClickAction != null) {
                    OnClickAction(arg);
                }
            });
            GradeScripts.Add(script);
        }
    }

    private void ClearGradeList() {
        // Returns every spawned item to the pool before clearing, so repeated updates reuse
        // objects.
        GradeScripts.ForEach(m => { Singleton<UIPool>.Instance.Unspawn(m.gameObject); });
        GradeScripts.Clear();
    }
}
