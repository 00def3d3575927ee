/*
 * Passes menu-subscription, membership-login and user-group requests to the data layer. It creates
 * a new LicenseSubscriptionDL inside each method rather than keeping one in a field. Because
 * nothing is stored between calls, the methods can be called in any order, and each result (a
 * DataTable or an int) comes straight from the data layer.
 */
using System;
using DataAccessLayer;
using System.Data;

namespace BusinessLogicLayer
{
    public class LicenseSubscriptionBL
    {
        public DataTable GetSubscribedMenu(int ModuleID, string key, int MenuLevel)
        {
            LicenseSubscriptionDL objLicenseSubscriptionDL = new LicenseSubscriptionDL();
             return  objLicenseSubscriptionDL.GetSubscribedMenu(ModuleID, key, MenuLevel);
        }
        public  int SubscribedMenuInsert(int ModuleID, string key, int MenuLevel, string Menustring)
        {
            LicenseSubscriptionDL objLicenseSubscriptionDL = new LicenseSubscriptionDL();
            return objLicenseSubscriptionDL.SubscribedMenuInsert(ModuleID, key, MenuLevel, Menustring);
        }
        /// <summary>
        /// The nine arguments are forwarded in the order they are received, so the two DateTime
        /// values after CurrentTimeUtc must be given as LastLoginDate and then LastActivityDate.
        /// </summary>
        public int Membership_UpdateUserInfo(string ApplicationName, string UserName,bool IsPasswordCorrect, bool UpdateLastLoginActivityDate, int MaxInvalidPasswordAttempts,int PasswordAttemptWindow,
             DateTime CurrentTimeUtc,DateTime LastLoginDate,DateTime LastActivityDate)
        {
            LicenseSubscriptionDL objLicenseSubscriptionDL = new LicenseSubscriptionDL();
          return  objLicenseSubscriptionDL.Membership_UpdateUserInfo(ApplicationName, UserName, IsPasswordCorrect, UpdateLastLoginActivityDate, MaxInvalidPasswordAttempts,
                 PasswordAttemptWindow,CurrentTimeUtc,LastLoginDate,LastActivityDate);

        }
        public DataTable GetUserGroupInfo(int GUID)
        {
            LicenseSubscriptionDL objLicenseSubscriptionDL = new LicenseSubscriptionDL();
            return objLicenseSubscriptionDL.GetUserGroupInfo(GUID);
        }
    }
}
