/*
 * Base for proxies backed by one SQL table. Each query reads SqlSingle's table for TData afresh;
 * the proxy's own data is left as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Game.Scripts.Unity;
using PureMVC.Patterns;

public abstract class ProxyMono<TData> : Proxy where TData : DBMono, new()
{
    protected ProxyMono(string name) : base(name, new List<TData>())
    {
    }

    public List<TData> ToList() => SqlSingle.Instance.DB.Table<TData>().ToList();

    /// <summary>
    /// Predicates are Func delegates, so LINQ's Enumerable overloads run and filtering happens in
    /// memory on the rows read. SingleOrDefault throws when more than one row matches.
    /// </summary>
    public TData SingleOrDefault(Func<TData, bool> fun) => SqlSingle.Instance.DB.Table<TData>().SingleOrDefault(fun);

    public int Count(Func<TData, bool> fun = null)
        => (fun == null ? SqlSingle.Instance.DB.Table<TData>().Count() : SqlSingle.Instance.DB.Table<TData>().Count(fun));


    public TData FirstOrDefault(Func<TData, bool> fun) =>
        SqlSingle.Instance.DB.Table<TData>().FirstOrDefault(fun);

    public TData FirstOrDefault() => SqlSingle.Instance.DB.Table<TData>().FirstOrDefault();

    public TData LastOrDefault() => SqlSingle.Instance.DB.Table<TData>().LastOrDefault();

    public TData LastOrDefault(Func<TData, bool> fun) =>
        SqlSingle.Instance.DB.Table<TData>().LastOrDefault(fun);

    public List<TData> Where(Func<TData, bool> fun) =>
        SqlSingle.Instance.DB.Table<TData>().Where(fun).ToList();


    public void UpdateData(TData data) => SqlSingle.Instance.DB.UpdateTable(data);
}
