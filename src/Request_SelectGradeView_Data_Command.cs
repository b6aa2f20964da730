/*
 * Sends every grade type from GradeTypeProxy, copied into a new list, unfiltered and in the
 * proxy's order, as Response_SelectGradeView_Data.
 */
using Assets.Game.Scripts.Arg;
using Assets.Game.Scripts.Model.Proxy;
using Assets.GameDir.Scripts.Model.VO;
using PureMVC.Interfaces;

public class Request_SelectGradeView_Data_Command : MonoCommand
{
    public new const string NAME = "Request_SelectGradeView_Data";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        GradeTypeProxy gradeTypeProxy = GetProxy<GradeTypeProxy>();

        SelectGradeView_Data data = new SelectGradeView_Data
        {
            GradeList = gradeTypeProxy.ToList()
        };
        SendNotification("Response_SelectGradeView_Data", data);
    }
}
