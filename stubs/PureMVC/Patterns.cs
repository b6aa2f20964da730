// Stands in for PureMVC (the C# port's PureMVC.Patterns): notifications, commands, proxies,
// mediators and the single facade that routes notifications to commands and mediators.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// Unlike PureMVC's Notification, this stub carries no Type string.
    /// </summary>
    public class Notification : INotification
    {
        public Notification(string name, object body = null)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; private set; }
        public object Body { get; set; }
    }

    public class Notifier
    {
        protected IFacade Facade
        {
            get { return PureMVC.Patterns.Facade.Instance; }
        }

        public virtual void SendNotification(string notificationName, object body = null)
        {
            Facade.SendNotification(notificationName, body);
        }
    }

    public class SimpleCommand : Notifier, ICommand
    {
        public virtual void Execute(INotification notification)
        {
        }
    }

    /// <summary>
    /// The game's code names only the type (it registers none).
    /// </summary>
    public class MacroCommand
    {
    }

    public class Proxy : Notifier, IProxy
    {
        /// <summary>
        /// PureMVC's Proxy falls back to its NAME constant for a null name; this stub stores null.
        /// </summary>
        public Proxy(string proxyName, object data = null)
        {
            ProxyName = proxyName;
            Data = data;
        }

        public string ProxyName { get; private set; }
        public object Data { get; set; }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    public class Mediator : Notifier, IMediator
    {
        /// <summary>
        /// PureMVC's Mediator falls back to its NAME constant for a null name; this stub stores
        /// null.
        /// </summary>
        public Mediator(string mediatorName, object viewComponent = null)
        {
            MediatorName = mediatorName;
            ViewComponent = viewComponent;
        }

        public string MediatorName { get; private set; }
        public object ViewComponent { get; set; }

        public virtual IList<string> ListNotificationInterests()
        {
            return new List<string>();
        }

        public virtual void HandleNotification(INotification notification)
        {
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    /// <summary>
    /// The single facade. A subclass stands in as the instance by setting <see cref="instance"/>
    /// first; otherwise Instance makes a plain Facade. Observers of a name are notified in the order
    /// they were registered (a command's observer is added when its name is first registered).
    /// </summary>
    public class Facade : IFacade
    {
        protected static IFacade instance;

        public static IFacade Instance
        {
            get
            {
                if (instance == null) instance = new Facade();
                return instance;
            }
        }

        private class Observer
        {
            public object Context;
            public Action<INotification> Notify;
        }

        private readonly Dictionary<string, List<Observer>> observers = new Dictionary<string, List<Observer>>();
        private readonly Dictionary<string, Type> commands = new Dictionary<string, Type>();
        private readonly Dictionary<string, IProxy> proxies = new Dictionary<string, IProxy>();
        private readonly Dictionary<string, IMediator> mediators = new Dictionary<string, IMediator>();

        /// <summary>
        /// PureMVC's Facade constructor throws when an instance already exists and sets up its
        /// Model, View and Controller. This stub keeps the first instance silently and sets up
        /// nothing.
        /// </summary>
        protected Facade()
        {
            if (instance == null) instance = this;
        }

        public virtual void RegisterCommand(string notificationName, Type commandType)
        {
            if (!commands.ContainsKey(notificationName))
            {
                AddObserver(notificationName, new Observer { Context = commands, Notify = ExecuteCommand });
            }
            commands[notificationName] = commandType;
        }

        public virtual void RemoveCommand(string notificationName)
        {
            if (commands.Remove(notificationName))
            {
                RemoveObserver(notificationName, commands);
            }
        }

        private void ExecuteCommand(INotification notification)
        {
            Type commandType;
            if (!commands.TryGetValue(notification.Name, out commandType)) return;
            var command = (ICommand)Activator.CreateInstance(commandType);
            command.Execute(notification);
        }

        public virtual void RegisterProxy(IProxy proxy)
        {
            proxies[proxy.ProxyName] = proxy;
            proxy.OnRegister();
        }

        public virtual IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy;
            return proxies.TryGetValue(proxyName, out proxy) ? proxy : null;
        }

        /// <summary>
        /// A name already registered is left as it is. The observers are in place before OnRegister runs.
        /// </summary>
        public virtual void RegisterMediator(IMediator mediator)
        {
            if (mediators.ContainsKey(mediator.MediatorName)) return;
            mediators[mediator.MediatorName] = mediator;
            foreach (var name in mediator.ListNotificationInterests())
            {
                AddObserver(name, new Observer { Context = mediator, Notify = mediator.HandleNotification });
            }
            mediator.OnRegister();
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            IMediator mediator;
            return mediators.TryGetValue(mediatorName, out mediator) ? mediator : null;
        }

        public virtual IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator;
            if (!mediators.TryGetValue(mediatorName, out mediator)) return null;
            foreach (var name in mediator.ListNotificationInterests())
            {
                RemoveObserver(name, mediator);
            }
            mediators.Remove(mediatorName);
            mediator.OnRemove();
            return mediator;
        }

        public virtual void SendNotification(string notificationName, object body = null)
        {
            List<Observer> list;
            if (!observers.TryGetValue(notificationName, out list)) return;
            var notification = new Notification(notificationName, body);
            // A copy, so observers added or removed while this runs do not disturb it.
            foreach (var observer in list.ToArray())
            {
                observer.Notify(notification);
            }
        }

        private void AddObserver(string notificationName, Observer observer)
        {
            List<Observer> list;
            if (!observers.TryGetValue(notificationName, out list))
            {
                list = new List<Observer>();
                observers[notificationName] = list;
            }
            list.Add(observer);
        }

        private void RemoveObserver(string notificationName, object context)
        {
            List<Observer> list;
            if (!observers.TryGetValue(notificationName, out list)) return;
            list.RemoveAll(o => o.Context == context);
            if (list.Count == 0) observers.Remove(notificationName);
        }
    }
}
