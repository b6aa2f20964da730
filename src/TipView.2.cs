using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tip message panel shown with no slide animation.
/// </summary>
public class TipView : ViewMono {
    protected override string AnimType {
        get { return "FromNull"; }
    }

    public void UpdateTipMess(string text) {
        UpdateText("txtTipText", text);
    }
}
