/*
 * Holds one complete SQL statement unchanged, so it can sit in CreateData's object list and be
 * read through the same sSql property as the insert builders.
 */
namespace CreateData
{
    public class DeleteSQL
    {
        #region - Member Variables -
        private string sDelete;
        #endregion
        #region - Constructors -
        public DeleteSQL(string sDelete)
        {
            this.sDelete = sDelete;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                return sDelete;
            }
        }
        #endregion
    }
}
