/*
 * Holds one SimpleSQLManager in a public field of a SingletonMono<SqlSingle> subclass.
 */
using SimpleSQL;
using UnityEngine;

public class SqlSingle : SingletonMono<SqlSingle>
{
    
    public SimpleSQLManager DB;

}
