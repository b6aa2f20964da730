// Stands in for SimpleSQL's SimpleSQLManager: the scene's database component, handing on to
// sqlite-net (sqlite-net-pcl) with a database file in Application.persistentDataPath.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SQLite;
using UnityEngine;

namespace SimpleSQL
{
    public class SimpleSQLManager : MonoBehaviour
    {
        /// <summary>
        /// The id column (DBMono's ID) is the auto-increment key, as SimpleSQL's own attributes make it.
        /// </summary>
        const CreateFlags Flags = CreateFlags.ImplicitPK | CreateFlags.AutoIncPK;

        public string databaseFile = "game.db";

        SQLiteConnection connection;
        readonly HashSet<Type> mapped = new HashSet<Type>();

        SQLiteConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SQLiteConnection(Path.Combine(Application.persistentDataPath, databaseFile));
                }
                return connection;
            }
        }

        /// <summary>
        /// sqlite-net keeps the first mapping made for a type, so each type is mapped with the flags first.
        /// </summary>
        SQLiteConnection Mapped(Type type)
        {
            if (mapped.Add(type)) Connection.GetMapping(type, Flags);
            return Connection;
        }

        public void CreateTable<T>()
        {
            Mapped(typeof(T)).CreateTable<T>(Flags);
        }

        public int InsertAll(IEnumerable objects)
        {
            foreach (var o in objects) Mapped(o.GetType());
            return Connection.InsertAll(objects);
        }

        public TableQuery<T> Table<T>() where T : new()
        {
            return Mapped(typeof(T)).Table<T>();
        }

        public int UpdateTable(object obj)
        {
            return Mapped(obj.GetType()).Update(obj);
        }
    }
}
