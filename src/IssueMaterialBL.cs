/*
 * Holds one IssueMaterialDL, created in the constructor, as its only state.
 */
using DataAccessLayer;
using HighriseEntityFramework;

namespace BusinessLogicLayer
{
    public class IssueMaterialBL
    {
        IssueMaterialDL objIssueMaterialDL;
        public IssueMaterialBL()
        {
            objIssueMaterialDL = new IssueMaterialDL();
        }
    }
}
