/*
 * Main menu view that writes the player's coin count into the "txtPlayerCoin" text.
 */
using UnityEngine;

public class MainView : ViewMono
{
    protected override string AnimType
    {
        get { return "FromLeft"; }
    }

    public int PlayerCoin
    {
        set { UpdateText("txtPlayerCoin", value); }
    }
}
