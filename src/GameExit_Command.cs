using PureMVC.Interfaces;
using UnityEngine;

/// <summary>
/// Leaves the game when the player confirms the exit.
/// </summary>
public class GameExit_Command : MonoCommand, ICommand
{
    public new const string NAME = EventsEnum.GameExit;

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        Application.Quit();
    }
}
