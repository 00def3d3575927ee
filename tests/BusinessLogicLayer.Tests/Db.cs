/*
 * Shared test setup: global usings let every test call SqlHelper and the assertions directly.
 * Parallel runs are off because tests share the static connection string, and Db.New builds a
 * fresh schema.
 */
global using Xunit;
global using BusinessLogicLayer;
global using static Xunit.Assert;
global using static DataAccessLayer.SqlHelper;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Db
{
    public static string New()
    {
        var cs = "Data Source=" + Path.GetTempFileName();
        DBConnectionBL.SetConnectionString = cs;
        ExecuteNonQuery(File.ReadAllText("Schema.sql"));
        return cs;
    }
}
