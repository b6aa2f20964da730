/*
 * Sends the mode types that belong to the user's currently selected grade, matched on GradeTypeID,
 * as Response_SelectModeView_Data. A grade with no modes gives an empty list.
 */
using System.Linq;
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using PureMVC.Interfaces;

public class Request_SelectModeView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_SelectModeView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        ModeTypeProxy modeTypeProxy = GetProxy<ModeTypeProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();
        int gradeTypeID = userProxy.CurrUserSelGradeTypeID;
        SelectModeView_Data data = new SelectModeView_Data
        {
            ModeList = modeTypeProxy.Where(m=>m.GradeTypeID==gradeTypeID).ToList()
        };
        SendNotification("Response_SelectModeView_Data", data);
    }
}
