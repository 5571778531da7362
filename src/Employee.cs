/*
 * Builds the insert for one employee from staff number, first and last name, mail address and
 * initials. Active is fixed to true; trainee, temporary, ignore_worktime_stats and
 * refreshing_stamps are fixed to false, and worktime_calc_scheme is NO_WORKTIME. The staff number
 * is the key the other builders use to find this row again.
 */
namespace CreateData
{
    public class Employee
    {
        #region - Member Variables -
        private string sFirstname;
        private string sLastName;
        private string sMail;
        private string sInitials;
        private string sNr;
        #endregion
        #region - Constructors -
        public Employee(string sNr, string sFirstname, string sLastName, string sMail, string sInitials)
        {
            this.sNr = sNr;
            this.sFirstname = sFirstname;
            this.sLastName = sLastName;
            this.sMail = sMail;
            this.sInitials = sInitials;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into employee(first_name, last_name, initials, email, active, trainee, temporary, ignore_worktime_stats, staff_number, worktime_calc_scheme, refreshing_stamps) values ('" + sFirstname + "', '" + sLastName + "', '" + sInitials + "', '" + sMail + "', true, false, false, false, '" + sNr + "', 'NO_WORKTIME', false)";
            }
        }
        #endregion
    }
}
