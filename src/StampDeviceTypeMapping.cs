/*
 * Builds the insert that allows one stamp type on one stamp device, both looked up by name.
 * CreateData creates neither row, so both must already be present before the action runs.
 */
namespace CreateData
{
    public class StampDeviceTypeMapping
    {
        #region - Member Variables -
        private string sType;
        private string sDevice;
        #endregion
        #region - Constructors -
        public StampDeviceTypeMapping(string sType, string sDevice)
        {
            this.sType = sType;
            this.sDevice = sDevice;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into stamp_type_device_mapping(stamp_type_id, stamp_device_id) values ((select id from stamp_type where name = '" + sType + "' limit 1), (select id from stamp_device where name = '" + sDevice + "' limit 1))";
            }
        }
        #endregion
    }
}
