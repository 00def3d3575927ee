global using Xunit;
global using BusinessLogicLayer;
global using DataAccessLayer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Db
{
    public static string New()
    {
        var cs = "Data Source=" + Path.GetTempFileName();
        DBConnectionBL.SetConnectionString = cs;
        SqlHelper.ExecuteNonQuery(File.ReadAllText("Schema.sql"));
        return cs;
    }
}
