/// <summary>
/// Tests LoginBL sign-in, user rights and audit logging, and LicenseSubscriptionBL menus, group
/// info and failed-password lockout. The lockout test passes the fixed time now into every update,
/// so the time between attempts is set by the tests.
/// </summary>
public class LoginTests
{
    readonly LicenseSubscriptionBL lic = new();
    readonly DateTime now = new(2026, 12, 1);

    static LoginBL SignIn()
    {
        var cs = Db.New();
        ExecuteNonQuery("insert into UserGroup values(5, 'Site', 'IP'); insert into UserRights values('pc1', 3, 1, 2);"
            + "insert into Users(UserName, Password, PCUserId, GUID, ApplicationName) values('asha', 'pw', 'pc1', 5, 'app')");
        // Moving the shared connection string away after seeding means LoginBL can only reach the
        // seeded data through the string given to its constructor.
        DBConnectionBL.SetConnectionString = "Data Source=elsewhere.db";
        return new LoginBL(cs);
    }

    /// <summary>
    /// Sends one password attempt for the user at now plus the given minutes, with the same fixed
    /// arguments each time.
    /// </summary>
    int Update(bool correct, int minutes, string user = "asha") => lic.Membership_UpdateUserInfo("app", user, correct, true, 3, 10, now.AddMinutes(minutes), now, now);

    [Fact]
    public void SignInRightsAuditAndSubscribedMenus()
    {
        var bl = SignIn();
        Equal(("pc1", 0, "pc1"), (bl.Authenticate("asha", "pw").Tables[0].Rows[0]["PCUserId"], bl.Authenticate("asha", "x").Tables[0].Rows.Count, bl.GetPCUserId("asha", 5).Tables[0].Rows[0][0]));
        // The rights row seeded as ('pc1', 3, 1, 2) matches only when the last argument is 2.
        Equal((1, 0, "IP", 1), (bl.CheckUserRight(3, "pc1", 1, 2).Rows.Count, bl.CheckUserRight(3, "pc1", 1, 1).Rows.Count, bl.CheckLoginControl(5), bl.LogAuditTrailDetails(["pc1", "Login", "In"])));
        Equal("In", ExecuteScalar<string>("select Action from AuditTrail where PCUserId = 'pc1' and Page_Name = 'Login'"));
        lic.SubscribedMenuInsert(2, "K", 1, "10");
        // Saving the same key again returns 1 and replaces the menu string rather than adding a
        // second row.
        Equal(1, lic.SubscribedMenuInsert(2, "K", 1, "10,11"));
        var menu = lic.GetSubscribedMenu(2, "K", 1).Rows;
        Equal(("10,11", 1, 0, "Site"), (menu[0]["MenuString"], menu.Count, lic.GetSubscribedMenu(2, "K", 2).Rows.Count, lic.GetUserGroupInfo(5).Rows[0]["Group_Name"]));
    }

    [Fact]
    public void WrongPasswordsInsideTheWindowLockTheUserOut()
    {
        var bl = SignIn();
        Update(false, 0);
        Update(false, 12);
        Update(false, 13);
        // Failures at minutes 0, 12 and 13 followed by a correct password at 14 return 0 and reset
        // the failure count, with LastLoginDate set to now.
        Equal(0, Update(true, 14));
        Equal(now, ExecuteScalar<DateTime>("select LastLoginDate from Users where FailedPasswordAttemptCount = 0"));
        Update(false, 20);
        Update(false, 25);
        Update(false, 29);
        // After failures at 20, 25 and 29 the user is locked: Authenticate returns no rows, a
        // correct password returns 99, and an unknown user returns 1.
        Equal((0, 99, 1), (bl.Authenticate("asha", "pw").Tables[0].Rows.Count, Update(true, 30), Update(false, 0, "nobody")));
    }
}
