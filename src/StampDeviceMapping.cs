/*
 * Builds the insert that links an employee, found by staff number, to a stamp device found by
 * name. Each lookup takes only the first match, and a value with no matching row puts null into
 * that column.
 */
namespace CreateData
{
    public class StampDeviceMapping
    {
        #region - Member Variables -
        private string sStaffNumber;
        private string sDevice;
        #endregion
        #region - Constructors -
        public StampDeviceMapping(string sStaffNumber, string sDevice)
        {
            this.sStaffNumber = sStaffNumber;
            this.sDevice = sDevice;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into employee_stamp_device_mapping(employee_id, stamp_device_id) values ((select id from employee where staff_number = '" + sStaffNumber + "' limit 1), (select id from stamp_device where name = '" + sDevice + "' limit 1))";
            }
        }
        #endregion
    }
}
