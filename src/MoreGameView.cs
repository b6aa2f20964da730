/*
 * Switches a panel between two modes: true shows the yes and no buttons and titles it "QUIT",
 * false hides both and titles it "MORE".
 */
using UnityEngine;

public class MoreGameView : ViewMono
{
    protected override string AnimType
    {
        get { return "FromLeft"; }
    }

    public void SetYesNo(bool flag)
    {
        SetButtonActive("btnYes", flag);
        SetButtonActive("btnNo", flag);
        if (flag)
        {
            UpdateText("txtTitle", "QUIT");
        }
        else
        {
            UpdateText("txtTitle", "MORE");
        }
    }

}
