using System;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// The settlement list's search: the settled months between two dates, by creator and check
    /// result. An empty value leaves its condition out.
    /// </summary>
    public class MonthlySettlementSearchAccess : DataAccessBase
    {
        /// <summary>First day of the month range, "yyyy-MM-dd" (empty: no lower bound).</summary>
        public string CreateDateFrom { get; set; }
        /// <summary>Last day of the month range, "yyyy-MM-dd" (empty: no upper bound).</summary>
        public string CreateDateTo { get; set; }
        /// <summary>Part of the creator's name, matched whatever its case.</summary>
        public string CreateUser { get; set; }
        public string CheckResult { get; set; }

        public MonthlySettlementSearchAccess()
            : base()
        {
        }

        /// <summary>
        /// Runs MonthlySettlements_Select with the four conditions, in this order.
        /// </summary>
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.MonthlySettlements_Select.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@CreateDateFrom", CreateDateFrom ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@CreateDateTo", CreateDateTo ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@CreateUser", CreateUser ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@CheckResult", CheckResult ?? string.Empty)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
    }
}
