/*
 * Builds the insert that assigns an employee, found by staff number, to a time scheme, found by
 * name, from the given date string on, with time_relevant true. CreateData passes the first day of
 * the current month as yyyy-MM-dd, so each assignment starts at that month's start.
 */
using System.Windows.Forms;

namespace CreateData
{
    public class Worktime
    {
        #region - Member Variables -
        private string sStaffNumber;
        private string sTimeScheme;
        private string sFrom;
        #endregion
        #region - Constructors -
        public Worktime(string sStaffNumber, string sTimeScheme, string sFrom)
        {
            this.sStaffNumber = sStaffNumber;
            this.sTimeScheme = sTimeScheme;
            this.sFrom = sFrom;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into worktime(employee_id, time_scheme_id, \"from\", time_relevant) values ((select id from employee where staff_number = '" + sStaffNumber + "' limit 1), (select id from time_scheme where name = '" + sTimeScheme + "' limit 1), '" + sFrom + "', true)";
            }
        }
        #endregion
    }
}
