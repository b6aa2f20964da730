/*
 * Handles choosing a grade by the ID in the body. An unknown ID shows a failure tip, while a known
 * one is stored as the user's grade even if it is not owned.
 */
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;
using System.Linq;

public class Request_SelectGrade_Command : MonoCommand
{
    public new const string NAME = "Request_SelectGrade";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        int GradeId = (int)notification.Body;
        GradeTypeProxy gradeTypeProxy = GetProxy<GradeTypeProxy>();
        UserProxy userProxy = GetProxy<UserProxy>();

        GradeTypeDB gradeTypeDb = gradeTypeProxy.ToList().SingleOrDefault(m => m.ID == GradeId);
        if (gradeTypeDb != null)
        {
            userProxy.CurrUserSelGradeTypeID=GradeId;

            // Only an owned grade moves on, opening SelectMode and closing SelectGrade. Otherwise
            // a purchase tip is shown, but the selection stays recorded.
            if(gradeTypeDb.IsHave)
            {
                SendNotification("ShowView", "SelectMode");
                SendNotification("HideView", "SelectGrade");
            }
            else
            {
                SendNotification("ShowTip", "Not Buy Grade Please Buy!");
            }
        }
        else
        {
            SendNotification("ShowTip", "Not This Grade Fail!");
        }
    }
}
