// Stands in for PureMVC (the C# port's PureMVC.Interfaces): the contracts the game's code uses.
using System;
using System.Collections.Generic;

namespace PureMVC.Interfaces
{
    /// <summary>
    /// Unlike PureMVC's INotification, this one has no Type property, and IFacade's
    /// SendNotification takes no type argument.
    /// </summary>
    public interface INotification
    {
        string Name { get; }
        object Body { get; set; }
    }

    public interface ICommand
    {
        void Execute(INotification notification);
    }

    public interface IProxy
    {
        string ProxyName { get; }
        object Data { get; set; }
        void OnRegister();
        void OnRemove();
    }

    public interface IMediator
    {
        string MediatorName { get; }
        object ViewComponent { get; set; }
        IList<string> ListNotificationInterests();
        void HandleNotification(INotification notification);
        void OnRegister();
        void OnRemove();
    }

    public interface IFacade
    {
        void RegisterCommand(string notificationName, Type commandType);
        void RemoveCommand(string notificationName);
        void RegisterProxy(IProxy proxy);
        IProxy RetrieveProxy(string proxyName);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
        void SendNotification(string notificationName, object body = null);
    }
}
