/*
 * Builds the insert that makes a department the primary one for an employee, finding the employee
 * by staff number and the department by name. Both rows must already exist, or the subqueries give
 * null ids; the constructor takes the staff number first.
 */
namespace CreateData
{
    public class DepartmentMapping
    {
        #region - Member Variables -
        private string sName;
        private string sStaffNumber;
        #endregion
        #region - Constructors -
        public DepartmentMapping(string sStaffNumber, string sName)
        {
            this.sName = sName;
            this.sStaffNumber = sStaffNumber;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into employee_department_mapping(\"primary\", employee_id, department_id) values (true, (select id from employee where staff_number = '" + sStaffNumber + "' limit 1), (select id from department where name = '" + sName + "' limit 1))";
            }
        }
        #endregion
    }
}
