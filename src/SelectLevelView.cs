/*
 * Level selection view. It fills a list with pooled UILevel items, one for each level record, and
 * passes item clicks through OnClickAction. SelectLevelByID sends an id to every item. Each
 * UpdateLevelList call first returns the previous items to the pool. The setters write the coin
 * text and whether the next button can be pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Assets.Frame.UIPool;
using Assets.GameDir.Scripts.Model.VO;

public class SelectLevelView : ViewMono {
    private readonly List<UILevel> LevelScripts = new List<UILevel>();
    public Action<int> OnClickAction;
    private Transform ParentPosLevel;
    private ScrollRect ScrollRect;

    protected override string AnimType {
        get { return "FromUp"; }
    }

    public bool NextPageState {
        set { SetButtonInteractable("btnNext", value); }
    }

    public int PlayerCoin {
        set { UpdateText("txtPlayerCoin", value); }
    }

    protected override void InitViewAwake() {
        base.InitViewAwake();
        // The item parent is the first child found with a ContentSizeFitter, so the list grows
        // with its content.
        ParentPosLevel = transform.GetComponentInChildren<ContentSizeFitter>().transform;
        ScrollRect = transform.GetComponentInChildren<ScrollRect>();
    }

    public void UpdateLevelList(List<LevelDB> LevelVos) {
        ClearLevelList();
        for (var i = 0; i < LevelVos.Count; i++) {
            var item = Singleton<UIPool>.Instance.Spawn("UILevel");
            item.transform.SetParent(ParentPosLevel, false);
            var script = item.GetOrCreateComponent<UILevel>();
            // OnClickAction is read at click time. A null handler makes the click do nothing.
            script.UpdateInfo(LevelVos[i], arg => {
                if (OnClickAction != null) {
                    OnClickAction(arg);
                }
            });
            LevelScripts.Add(script);
        }
    }

    private IEnumerator RefullScrollValue() {
        yield return new WaitForSeconds(1.5f);
    }

    public void SelectLevelByID(int id) {
        // Every item receives the same id, and each item sets its own selection state from it, so
        // no item list lookup happens here.
        LevelScripts.ForEach(m => { m.SetSelectStateById(id); });
    }

    private void ClearLevelList() {
        // Returns each spawned item to the pool and empties the list, so a new list never stacks
        // onto the old one.
        LevelScripts.ForEach(m => { Singleton<UIPool>.Instance.Unspawn(m.gameObject); });
        LevelScripts.Clear();
    }
}
