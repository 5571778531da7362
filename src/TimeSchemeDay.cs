/*
 * Builds the insert for one weekday of a time scheme found by name, with start and end as quoted
 * time strings and weekday and worktime as bare numbers. Later breaks and thresholds attach to the
 * highest time_scheme_day id, so each day must be inserted right before its own breaks and
 * thresholds.
 */
namespace CreateData
{
    public class TimeSchemeDay
    {
        #region - Member Variables -
        private string sName;
        private string sWeekday;
        private string sStart;
        private string sEnd;
        private string sWorktime;
        #endregion
        #region - Constructors -
        public TimeSchemeDay(string sName, string sWeekday, string sStart, string sEnd, string sWorktime)
        {
            this.sName = sName;
            this.sWeekday = sWeekday;
            this.sStart = sStart;
            this.sEnd = sEnd;
            this.sWorktime = sWorktime;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into time_scheme_day(time_scheme_id, weekday, \"start\", \"end\", worktime) values ((select id from time_scheme where name = '" + sName + "' limit 1), " + sWeekday + ", '" + sStart + "', '" + sEnd + "', " + sWorktime + ")";
            }
        }
        #endregion
    }
}
