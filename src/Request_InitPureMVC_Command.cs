/*
 * Wires up PureMVC by reflection over the executing assembly. It removes its own command
 * registration, then registers each concrete subclass of SimpleCommand or MacroCommand under the
 * value of its static NAME field. It also creates and registers one instance of each type whose
 * direct base type is ProxyMono<> or OldProxyMono<>.
 */
using System;
using System.Linq;
using System.Reflection;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class Request_InitPureMVC_Command : MonoCommand, ICommand
{
    public new const string NAME = "Request_InitPureMVC";
    private Type[] TotalTypeArray;

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        Facade.RemoveCommand(NAME);
        TotalTypeArray = Assembly.GetExecutingAssembly().GetTypes();
        InitCommand();
        InitProxy();
    }

    private void InitCommand()
    {
        var simple = typeof(SimpleCommand);
        var macro = typeof(MacroCommand);
        TotalTypeArray.ToList().ForEach(m =>
        {
            if (m.IsClass && !m.IsAbstract)
                if (m.IsSubclassOf(simple) || m.IsSubclassOf(macro))
                {
                    // Each concrete command type needs a public static NAME; a type whose NAME is
                    // empty is skipped.
                    var _name = m.GetField("NAME").GetValue(null).ToString();
                    if (!string.IsNullOrEmpty(_name))
                    {
                        Facade.RegisterCommand(_name, m);
                    }
                }
        });
    }

    private void InitProxy()
    {
        var proxy = typeof(ProxyMono<>);
        var oldProxy = typeof(OldProxyMono<>);
        
        TotalTypeArray.ToList().ForEach(m =>
        {
            // Only the direct base type is checked, so a class that derives from a subclass of
            // ProxyMono<> is not picked up.
            if (m.BaseType != null && m.BaseType.IsGenericType &&
                (m.BaseType.GetGenericTypeDefinition() == proxy ||m.BaseType.GetGenericTypeDefinition() == oldProxy))
            {
                // Activator.CreateInstance needs a public parameterless constructor on each proxy
                // type.
                var p = Activator.CreateInstance(m) as IProxy;
                Facade.RegisterProxy(p);
            }
        });
    }

    private void InitMediator()
    {
        var mediatorBase = typeof(MediatorBaseMono<>);
        var mediatorAdv = typeof(MediatorMono<>);

        TotalTypeArray.ToList().ForEach(m =>
        {
            if (!m.IsAbstract && m.BaseType != null && m.BaseType.IsGenericType)
                if (m.BaseType.GetGenericTypeDefinition() == mediatorAdv ||
                    m.BaseType.GetGenericTypeDefinition() == mediatorBase)
                {
                    var _name = m.GetField("NAME").GetValue(null).ToString();
                    var o = Activator.CreateInstance(m) as IMediator;

                    Facade.RegisterMediator(o);
                }
        });
    }
}
