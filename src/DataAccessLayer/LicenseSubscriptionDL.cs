/*
 * Reads and writes menu subscriptions and keeps the login-attempt bookkeeping on Users.
 * Membership_UpdateUserInfo reads the user row first and computes the new failed-attempt count and
 * lock flag in C#. It writes them back in one update whose iif calls decide which date columns
 * change.
 */
using System.Data;

namespace DataAccessLayer;

public class LicenseSubscriptionDL
{
    public DataTable GetSubscribedMenu(int ModuleID, string key, int MenuLevel) =>
        GetDataTable("select * from SubscribedMenu where ModuleID = @ModuleID and LicenseKey = @key and MenuLevel = @MenuLevel", new { ModuleID, key, MenuLevel });
    /// <summary>
    /// replace into overwrites any existing row that clashes on a unique key of SubscribedMenu
    /// instead of failing.
    /// </summary>
    public int SubscribedMenuInsert(int ModuleID, string key, int MenuLevel, string Menustring) =>
        ExecuteNonQuery("replace into SubscribedMenu values(@ModuleID, @key, @MenuLevel, @Menustring)", new { ModuleID, key, MenuLevel, Menustring });
    public DataTable GetUserGroupInfo(int GUID) => GetDataTable("select * from UserGroup where GUID = @GUID", new { GUID });

    /// <summary>
    /// Returns 1 when no user matches and 99 when the user is already locked out; neither case
    /// updates anything. Returns 0 after updating.
    /// </summary>
    public int Membership_UpdateUserInfo(string ApplicationName, string UserName, bool IsPasswordCorrect, bool UpdateLastLoginActivityDate, int MaxInvalidPasswordAttempts,
        int PasswordAttemptWindow, DateTime CurrentTimeUtc, DateTime LastLoginDate, DateTime LastActivityDate)
    {
        const string where = " where ApplicationName = @ApplicationName and UserName = @UserName";
        var u = GetList<dynamic>("select * from Users" + where, new { ApplicationName, UserName }).FirstOrDefault();
        if (u == null) return 1;
        if (u.IsLockedOut == 1) return 99;
        // A correct password resets the count to 0. A wrong one starts a new window at 1 when
        // there were no earlier failures or the window has expired; otherwise it adds 1. Example:
        // with a 10-minute window starting 10:00 and count 2, a failure at 10:05 gives 3, and one
        // at 10:12 gives 1.
        int count = IsPasswordCorrect ? 0 : u.FailedPasswordAttemptCount == 0 || CurrentTimeUtc > DateTime.Parse(u.FailedPasswordAttemptWindowStart).AddMinutes(PasswordAttemptWindow)
            ? 1 : (int)u.FailedPasswordAttemptCount + 1;
        // With MaxInvalidPasswordAttempts 3, the third failure inside one window sets locked.
        bool stamp = IsPasswordCorrect && UpdateLastLoginActivityDate, locked = count >= MaxInvalidPasswordAttempts;
        // The window start moves to now only when the count was just set to 1. The lockout date
        // changes only when locked. The login and activity dates change only for a correct
        // password with the update flag set.
        ExecuteNonQuery("update Users set FailedPasswordAttemptCount = @count, FailedPasswordAttemptWindowStart = iif(@count = 1, @CurrentTimeUtc, FailedPasswordAttemptWindowStart), "
            + "IsLockedOut = @locked, LastLockoutDate = iif(@locked, @CurrentTimeUtc, LastLockoutDate), LastLoginDate = iif(@stamp, @LastLoginDate, LastLoginDate), "
            + "LastActivityDate = iif(@stamp, @LastActivityDate, LastActivityDate)" + where,
            new { ApplicationName, UserName, count, CurrentTimeUtc, locked, stamp, LastLoginDate, LastActivityDate });
        return 0;
    }
}
