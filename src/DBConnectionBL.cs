using System;
using DataAccessLayer;


namespace BusinessLogicLayer
{
    public class DBConnectionBL
    {
        /// <summary>
        /// To Set Connection String In SqlHelper
        /// </summary>
        public static string SetConnectionString
        {
            set
            {
                // This is a static member of SqlHelper, so a new value applies to every later
                // reader in the process.
                SqlHelper.strConnectionString = value;
            }
        }
    }
}
