using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tip message panel shown with no slide animation.
/// </summary>
public partial class TipView : ViewMono {
}
