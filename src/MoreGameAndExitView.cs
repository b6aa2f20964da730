/*
 * A ViewMono subclass whose only change is returning "FromLeft" as AnimType.
 */
using UnityEngine;

public class MoreGameAndExitView : ViewMono
{
    protected override string AnimType
    {
        get { return "FromLeft"; }
    }
}
