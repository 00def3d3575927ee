/*
 * Wraps LoginDL for authentication, user-right checks, login control, audit logging and user-id
 * lookup, after first setting the shared static connection string.
 */
using DataAccessLayer;
using System.Data;
using System.Collections;

namespace BusinessLogicLayer
{
    public class LoginBL
    {
        private LoginDL objLoginDL;

        /// <summary>
        /// Writes the connection string into the static SqlHelper field before LoginDL is created.
        /// Because the field is static, this changes the value for every data-layer object in the
        /// process, not just for this one.
        /// </summary>
        public LoginBL(string strConnectionString)
        {
            SqlHelper.strConnectionString = strConnectionString;
            objLoginDL = new LoginDL();
        }
        public DataSet Authenticate(string strUserName, string strPassword)
        {
            return objLoginDL.Authenticate(strUserName, strPassword);
        }
        public DataTable CheckUserRight(int intRightID, string strPCUserId, int intRightType, int intRight)
        {
            return objLoginDL.CheckUserRight(intRightID,  strPCUserId,intRightType, intRight);
        }
        public string CheckLoginControl(int GUID)
        {
            return objLoginDL.CheckLoginControl(GUID);

        }

        public int LogAuditTrailDetails(ArrayList arrList)
        {
            return objLoginDL.LogAuditTrailDetails(arrList);

        }
        
        public DataSet GetPCUserId(string strUserName, int GUID)
        {
            return  objLoginDL.GetPCUserId(strUserName,GUID);
          
        }
    }
}
