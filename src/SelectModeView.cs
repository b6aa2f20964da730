/*
 * Mode selection view. It fills a scroll list with pooled UIMode items, one for each mode record.
 * Each UpdateModeList call first returns the previous items to the pool. Item clicks are passed on
 * through OnClickAction.
 */
using System;
using System.Collections.Generic;
using Assets.Frame.UIPool;
using Assets.GameDir.Scripts.Model.VO;
using UnityEngine;
using UnityEngine.UI;

public class SelectModeView : ViewMono {
    private readonly List<UIMode> ModeScripts = new List<UIMode>();
    public Action<int> OnClickAction;
    private Transform ParentPosMode;

    protected override string AnimType {
        get { return "FromUp"; }
    }

    protected override void InitViewAwake() {
        base.InitViewAwake();
        ParentPosMode = transform.Find("Scroll View/Viewport/Content");
    }

    public void UpdateModeList(List<ModeTypeDB> modeVos) {
        ClearModeList();
        for (var i = 0; i < modeVos.Count; i++) {
            var item = Singleton<UIPool>.Instance.Spawn("UIMode");
            item.transform.SetParent(ParentPosMode, false);
            var script = item.GetOrCreateComponent<UIMode>();
            // The handler is read when the item is clicked, so it can be set after the list is
            // built. A null handler drops the click.
            script.UpdateInfo(modeVos[i], arg => {
                if (OnClickAction != null) {
                    OnClickAction(arg);
                }
            });
            ModeScripts.Add(script);
        }
    }

    private void ClearModeList() {
        // Unspawns every current item before clearing, so the pool gets back all items.
        ModeScripts.ForEach(m => { Singleton<UIPool>.Instance.Unspawn(m.gameObject); });
        ModeScripts.Clear();
    }
}
