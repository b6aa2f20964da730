/*
 * Handles the more-games panel with the same button map as the exit prompt. btnYes sends GameExit,
 * btnClose and btnNo hide this panel by NAME, and the two share buttons call
 * GameAdsManager.OpenDownload with fixed ids.
 */
using PureMVC.Interfaces;

public class MoreGameMediator : MediatorMono<MoreGameView>
{
    public const string NAME = "MoreGame";
    public MoreGameMediator() : base(NAME)
    {
    }
    protected override void HandButtonByView(string btnName)
    {
        base.HandButtonByView(btnName);
        switch (btnName)
        {
            case "btnClose":
                SendNotification("HideView", NAME);
                break;
            case "btnYes":
                SendNotification("GameExit");
                break;
            case "btnNo":
                SendNotification("HideView", NAME);
                break;
            case "btnShare1":
                GameAdsManager.OpenDownload("com.bus.driving.selbetia");
                break;
            case "btnShare2":
                GameAdsManager.OpenDownload("com.modern.truck.transport.selbetia");
                break;
        }
    }

}
