/*
 * Handles choosing a mode by the ID in the body, following the same steps as grade selection one
 * stage further on.
 */
using System.Linq;
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;

public class Request_SelectMode_Command : MonoCommand
{
    public new const string NAME = "Request_SelectMode";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        int ModeTypeId = (int)notification.Body;
        ModeTypeProxy modeTypeProxy = GetProxy<ModeTypeProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();

        ModeTypeDB modeTypeDb = modeTypeProxy.SingleOrDefault(m => m.ID == ModeTypeId);
        // A known ID is stored as the user's mode even when it is unowned. Only an owned mode
        // opens SelectLevel and closes SelectMode. An unknown ID shows a failure tip and changes
        // nothing.
        if (modeTypeDb != null)
        {
            userProxy.CurrUserSelModeTypeID=ModeTypeId;

            if(modeTypeDb.IsHave)
            {
                SendNotification("ShowView", "SelectLevel");
                SendNotification("HideView", "SelectMode");
            }
            else
            {
                SendNotification("ShowTip", "Not Buy ModeType Please Buy!");
            }
        }
        else
        {
            SendNotification("ShowTip", "Not This ModeType Fail!");
        }

    }
}
