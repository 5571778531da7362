/*
 * Builds the insert for one break threshold of the most recently added scheme day, again found by
 * highest time_scheme_day id. after_time and break_duration go in unquoted, so 7200 and 1800
 * appear as bare numbers, and insert_before is always false.
 */
namespace CreateData
{
    public class TimeSchemeDayThreshold
    {
        #region - Member Variables -
        private string sAfterTime;
        private string sBreakDuration;
        #endregion
        #region - Constructors -
        public TimeSchemeDayThreshold(string sAfterTime, string sBreakDuration)
        {
            this.sAfterTime = sAfterTime;
            this.sBreakDuration = sBreakDuration;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into time_scheme_day_threshold(time_scheme_day_id, after_time, break_duration, insert_before) values ((select max(id) from time_scheme_day), " + sAfterTime + ", " + sBreakDuration + ", false)";
            }
        }
        #endregion
    }
}
