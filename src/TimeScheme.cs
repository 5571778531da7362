/*
 * Builds the insert for a named time scheme with use_solid_time false and both created and updated
 * fields set to now() and 1. Days, worktimes and deletes all find the scheme again by this name.
 */
using System.Windows.Forms;

namespace CreateData
{
    public class TimeScheme
    {
        #region - Member Variables -
        private string sName;
        #endregion
        #region - Constructors -
        public TimeScheme(string sName)
        {
            this.sName = sName;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into time_scheme(name, use_solid_time, updated_at, updated_by, created_at, created_by) values ('" + sName + "', false, now(), 1, now(), 1)";
            }
        }
        #endregion
    }
}
