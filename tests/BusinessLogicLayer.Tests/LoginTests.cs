using System.Collections;

public class LoginTests
{
    readonly LicenseSubscriptionBL lic = new();
    readonly DateTime now = new(2026, 12, 1, 8, 0, 0);

    static LoginBL SignIn()
    {
        var cs = Db.New();
        SqlHelper.ExecuteNonQuery("insert into UserGroup values(5, 'Site', 'IP'); insert into Users(UserName, Password, PCUserId, GUID, ApplicationName) values('asha', 'pw', 'pc1', 5, 'app');" +
            "insert into UserRights values('pc1', 3, 1, 2)");
        DBConnectionBL.SetConnectionString = "Data Source=elsewhere.db";
        return new LoginBL(cs);
    }

    int Wrong(DateTime at) => lic.Membership_UpdateUserInfo("app", "asha", false, true, 3, 10, at, at, at);

    [Fact]
    public void SignIn_ChecksPasswordRightsControlAndLogsAudit()
    {
        var bl = SignIn();
        Assert.Equal("pc1", bl.Authenticate("asha", "pw").Tables[0].Rows[0]["PCUserId"]);
        Assert.Empty(bl.Authenticate("asha", "bad").Tables[0].Rows);
        Assert.Equal("pc1", bl.GetPCUserId("asha", 5).Tables[0].Rows[0][0]);
        Assert.Single(bl.CheckUserRight(3, "pc1", 1, 2).Rows);
        Assert.Empty(bl.CheckUserRight(3, "pc1", 1, 1).Rows);
        Assert.Equal("IP", bl.CheckLoginControl(5));
        Assert.Equal(1, bl.LogAuditTrailDetails(new ArrayList { "pc1", "Login", "Sign in" }));
        Assert.Equal("Sign in", SqlHelper.ExecuteScalar<string>("select Action from AuditTrail where PCUserId = 'pc1' and Page_Name = 'Login'"));
    }

    [Fact]
    public void WrongPasswordsInsideTheWindowLockTheUserOut()
    {
        var bl = SignIn();
        Assert.Equal(1, lic.Membership_UpdateUserInfo("app", "nobody", false, true, 3, 10, now, now, now));
        Assert.Equal(0, Wrong(now));
        Assert.Equal(0, lic.Membership_UpdateUserInfo("app", "asha", true, true, 3, 10, now, now.AddDays(-1), now));
        Assert.Equal((0L, now.AddDays(-1)), (SqlHelper.ExecuteScalar<long>("select FailedPasswordAttemptCount from Users"), SqlHelper.ExecuteScalar<DateTime>("select LastLoginDate from Users")));
        Wrong(now);
        Wrong(now.AddMinutes(5));
        Assert.Single(bl.Authenticate("asha", "pw").Tables[0].Rows);
        Assert.Equal(0, Wrong(now.AddMinutes(9)));
        Assert.Empty(bl.Authenticate("asha", "pw").Tables[0].Rows);
        Assert.Equal(99, Wrong(now));
    }

    [Fact]
    public void WrongPasswordAfterTheWindowStartsTheCountAgain()
    {
        var bl = SignIn();
        Wrong(now);
        Wrong(now.AddMinutes(1));
        Wrong(now.AddMinutes(12));
        Assert.Equal(1L, SqlHelper.ExecuteScalar<long>("select FailedPasswordAttemptCount from Users"));
        Assert.Single(bl.Authenticate("asha", "pw").Tables[0].Rows);
    }

    [Fact]
    public void SubscribedMenuIsStoredReplacedAndReadWithTheGroup()
    {
        SignIn();
        Assert.Equal(1, lic.SubscribedMenuInsert(2, "K-1", 1, "10,11"));
        lic.SubscribedMenuInsert(2, "K-1", 1, "10,11,12");
        var menu = lic.GetSubscribedMenu(2, "K-1", 1).Rows;
        Assert.Equal(("10,11,12", 1), (menu[0]["MenuString"], menu.Count));
        Assert.Empty(lic.GetSubscribedMenu(2, "K-1", 2).Rows);
        Assert.Equal("Site", lic.GetUserGroupInfo(5).Rows[0]["Group_Name"]);
    }
}
