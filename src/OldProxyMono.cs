/*
 * Keeps items of one type in an in-memory dictionary keyed by Id, held as the PureMVC Proxy's
 * Data. AddItem gives sequential ids from 1, RemoveItem only sets IsDeled, and GetItem hides
 * flagged items, so nothing in this class removes a key or reuses an id. GetFirstItem and
 * GetLastItem scan ids from either end for the first live item, and DefData and the parameterless
 * GetItem return the first. ReadData, WriteData, SaveData and FirstInitData are empty hooks;
 * AddDefData adds one default-constructed item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public abstract class OldProxyMono<TData>: Proxy, IProxy, IProxyMono where TData : VOMono, new()
{
    protected OldProxyMono(string name):base(name, new Dictionary<int, TData>())
    {}

    private Dictionary<int, TData> VO
    {
        get { return Data as Dictionary<int, TData>; }
    }
    
    public virtual TData DefData
    {
        get { return GetFirstItem(); }
    }
    public virtual void ReadData() { }

    public virtual T GetProxy<T>() where T : Proxy
    {
        return Facade.RetrieveProxy(typeof(T).Name) as T;
    }
    
    public List<TData> GetList()
    {
        return VO.Values.ToList();
    }

    public virtual void AddItem(TData data)
    {
        // Count + 1 gives a fresh id only because keys are never removed here: with ids 1 and 2
        // stored, even if 2 is flagged deleted, the next item gets 3.
        data.Id = VO.Count + 1;
        VO.Add(data.Id, data);
    }

    public virtual bool RemoveItem(TData data)
    {
        // Returns false for an unknown id or an item already flagged, so removing the same item a
        // second time reports false.
        if (VO.ContainsKey(data.Id) && !VO[data.Id].IsDeled)
        {
            VO[data.Id].IsDeled = true;
            return true;
        }
        return false;
        
    }

    
    public virtual TData GetItem(int id)
    {
        if (VO.ContainsKey(id) && !VO[id].IsDeled)
        {
            return VO[id];
        }
        return default(TData);
    }
    
    
    public virtual TData GetItem()
    {
        return DefData;
    }
    
    public virtual TData GetFirstItem()
    {
        int id = 1;
        TData item = default(TData);

        // Example: ids 1 to 3 with 1 deleted, GetItem(1) gives null and the loop stops at item 2;
        // an empty or all-deleted store yields null.
        while (item == null && id <= VO.Count)
        {
            item = GetItem(id++);
        }

        return item;
    }


    public virtual TData GetLastItem()
    {
        // Mirrors GetFirstItem, counting down from Count to 1.
        int id = VO.Count;
        TData item = default(TData);
        while (item == null && id > 0)
        {
            item = GetItem(id--);
        }

        return item;
    }

    public virtual bool UpdateItem(TData data)
    {
        // Only a stored, non-deleted item can be replaced; the passed object then takes its place
        // under the same Id.
        TData find = GetItem(data.Id);
        if (find != null)
        {
            VO[data.Id] = data;
            return true;
        }

        return false;
    }
    
    protected virtual void WriteData() { }

    public virtual void SaveData()
    {
        
    }

    protected virtual void AddDefData()
    {
        AddItem(new TData());
    }

    protected virtual void FirstInitData(){}

}
