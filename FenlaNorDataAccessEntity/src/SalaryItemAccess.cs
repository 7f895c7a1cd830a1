/*
 * Lists, fetches and updates salary item rows through stored procedures named from the
 * StoredProcedure.Name enum. Gets sends no parameters, so it works with SalaryItem unset. Get and
 * Update read SalaryItem and throw NullReferenceException if it is null.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalaryItemAccess:DataAccessBase
    {
        public SalaryItem SalaryItem { get; set; }
        public SalaryItemAccess()
        {
            
        }
        /// <summary>
        /// Runs the list procedure through the connection-string-only Run overload, so every item
        /// comes back unfiltered by this code.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryItems_Select.ToString();

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString);
        }
        /// <summary>
        /// Fetches one item; only SalaryItem.SalaryItemID is sent.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryItem_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@SalaryItemID", SalaryItem.SalaryItemID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Sends the item code and its five name columns keyed by SalaryItemID; the RunScalar
        /// result is discarded.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryItem_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
               new SqlParameter("@SalaryItemID",SalaryItem.SalaryItemID),
                new SqlParameter("@SalaryItemCode",SalaryItem.SalaryItemCode),
                new SqlParameter("@SalaryItemName1",SalaryItem.SalaryItemName1),
                new SqlParameter("@SalaryItemName2",SalaryItem.SalaryItemName2),
                new SqlParameter("@SalaryItemName3",SalaryItem.SalaryItemName3),
                new SqlParameter("@SalaryItemName4",SalaryItem.SalaryItemName4),
                new SqlParameter("@SalaryItemName5",SalaryItem.SalaryItemName5)
            };
            DataBaseHelper helper = new DataBaseHelper(this.StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }


    }
}
