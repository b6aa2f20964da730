/*
 * Base command whose GetProxy looks up a proxy registered under T's class name.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public abstract class MonoCommand : SimpleCommand, ICommand
{
    protected MonoCommand()
    {

    }
    public virtual T GetProxy<T>() where T : Proxy
    {
        return Facade.RetrieveProxy(typeof(T).Name) as T;
    }
}
