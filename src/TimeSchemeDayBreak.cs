/*
 * Builds the insert for one break of the most recently added scheme day. It takes the highest
 * time_scheme_day id instead of a lookup, so it is correct only when no other day was inserted in
 * between.
 */
namespace CreateData
{
    public class TimeSchemeDayBreak
    {
        #region - Member Variables -
        private string sStart;
        private string sEnd;
        #endregion
        #region - Constructors -
        public TimeSchemeDayBreak(string sStart, string sEnd)
        {
            this.sStart = sStart;
            this.sEnd = sEnd;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return "insert into time_scheme_day_break(time_scheme_day_id, \"start\", \"end\") values ((select max(id) from time_scheme_day), '" + sStart + "', '" + sEnd + "')";
            }
        }
        #endregion
    }
}
