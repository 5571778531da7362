/*
 * Builds the insert for one department from a name, a priority and an optional parent name. A
 * non-empty parent gives a row whose parent_id is looked up by that name, so the parent must be
 * inserted first. An empty parent gives a top-level row with company_location_id 1.
 */
namespace CreateData
{
    public class Department
    {
        #region - Member Variables -
        private string sName;
        private string sPriority;
        private string sParent;
        #endregion
        #region - Constructors -
        public Department(string sName, string sPriority, string sParent)
        {
            this.sName = sName;
            this.sPriority = sPriority;
            this.sParent = sParent;
        }
        #endregion
        #region - Public properties -
        public string sSql
        {
            get
            {
                // Only the empty string selects the top-level branch; a null parent still takes
                // this parent branch.
                if (sParent != "")
                {
                    return "insert into department(name, priority, parent_id) values ('" + sName + "', " + sPriority + ", (select id from department where name = '" + sParent + "' limit 1))"; 
                }
                else
                {
                    return "insert into department(name, priority, company_location_id) values ('" + sName + "', " + sPriority + ", 1)";
                }
            }
        }
        #endregion
    }
}
