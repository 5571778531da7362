/*
 * Builds the insert for one RFID authentication entry of an employee found by staff number. It
 * stores the given identifier as data_identifier and sets both created and updated fields to now()
 * and 1.
 */
namespace CreateData
{
    public class EmployeeAuth
    {
        #region - Member Variables -
        private string sStaffNumber;
        private string sRFID;
        #endregion
        #region - Constructors -
        public EmployeeAuth(string sStaffNumber, string sRFID)
        {
            this.sStaffNumber = sStaffNumber;
            this.sRFID = sRFID;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into employee_auth(employee_id, type, updated_at, updated_by, created_at, created_by, data_identifier) values ((select id from employee where staff_number = '" + sStaffNumber + "' limit 1), 'RFID', now(), 1, now(), 1, '" + sRFID + "')";
            }
        }
        #endregion
    }
}
