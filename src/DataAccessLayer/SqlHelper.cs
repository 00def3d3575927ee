/*
 * Static Dapper wrappers over Microsoft.Data.Sqlite used by the data classes. Each call opens its
 * own connection from strConnectionString and runs the SQL with an optional parameter object. It
 * reads the results fully before the connection is disposed.
 */
using System.Data;
using Dapper;
using Microsoft.Data.Sqlite;

namespace DataAccessLayer;

public static class SqlHelper
{
    /// <summary>
    /// Must be set before the first query, since each new connection reads it.
    /// </summary>
    public static string strConnectionString;

    /// <summary>
    /// The connection is disposed when f returns, so f must finish reading its results first.
    /// Dapper opens the closed connection itself.
    /// </summary>
    static T Use<T>(Func<SqliteConnection, T> f)
    {
        using var c = new SqliteConnection(strConnectionString);
        return f(c);
    }

    public static List<T> GetList<T>(string strQuery, object param = null) => Use(c => c.Query<T>(strQuery, param).AsList());
    public static T ExecuteScalar<T>(string strQuery, object param = null) => Use(c => c.ExecuteScalar<T>(strQuery, param));
    public static int ExecuteNonQuery(string strQuery, object param = null) => Use(c => c.Execute(strQuery, param));
    public static DataTable GetDataTable(string strQuery, object param = null) => Use(c => {
        var t = new DataTable();
        t.Load(c.ExecuteReader(strQuery, param));
        return t;
    });
    public static List<List<object>> GetResultSets(string strQuery, object param = null) => Use(c => {
        using var g = c.QueryMultiple(strQuery, param);
        var r = new List<List<object>>();
        while (!g.IsConsumed) r.Add([.. g.Read()]);
        return r;
    });
}
