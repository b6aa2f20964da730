/*
 * Handles the exit prompt panel. btnYes sends GameExit, while btnClose and btnNo both hide this
 * panel by its NAME. The two share buttons each call GameAdsManager.OpenDownload with a fixed id.
 * Every button first plays the shared sound through the base handler.
 */
using PureMVC.Interfaces;

public class MoreGameAndExitViewMediator : MediatorMono<MoreGameAndExitView>
{
    public const string NAME = "MoreGameAndExit";
    public MoreGameAndExitViewMediator() : base(NAME)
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
