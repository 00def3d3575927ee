/*
 * Holds the login queries: authenticate by name and password, look up rights, login control and PC
 * user id, and append audit rows. The two DataSet results each hold a single table built by Set.
 */
using System.Collections;
using System.Data;

namespace DataAccessLayer;

public class LoginDL
{
    /// <summary>
    /// The collection initializer adds t to the new DataSet's Tables.
    /// </summary>
    static DataSet Set(DataTable t) => new() { Tables = { t } };

    /// <summary>
    /// A wrong password, unknown user or locked-out user yields a DataSet whose one table has no
    /// rows.
    /// </summary>
    public DataSet Authenticate(string UserName, string Password) =>
        Set(GetDataTable("select User_Id, UserName, PCUserId, GUID from Users where UserName = @UserName and Password = @Password and IsLockedOut = 0", new { UserName, Password }));
    public DataTable CheckUserRight(int RightID, string PCUserId, int RightType, int Right) =>
        GetDataTable("select * from UserRights where RightID = @RightID and PCUserId = @PCUserId and RightType = @RightType and Rights = @Right", new { RightID, PCUserId, RightType, Right });
    public string CheckLoginControl(int GUID) => ExecuteScalar<string>("select Login_Control from UserGroup where GUID = @GUID", new { GUID });
    public DataSet GetPCUserId(string UserName, int GUID) => Set(GetDataTable("select PCUserId from Users where UserName = @UserName and GUID = @GUID", new { UserName, GUID }));
    /// <summary>
    /// Elements 0, 1 and 2 supply PCUserId, Page_Name and Action. A list with fewer than three
    /// elements throws ArgumentOutOfRangeException.
    /// </summary>
    public int LogAuditTrailDetails(ArrayList a) =>
        ExecuteNonQuery("insert into AuditTrail(PCUserId, Page_Name, Action) values(@PCUserId, @Page_Name, @Action)", new { PCUserId = a[0], Page_Name = a[1], Action = a[2] });
}
