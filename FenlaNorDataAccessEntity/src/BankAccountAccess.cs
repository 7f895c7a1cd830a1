/*
 * Reads, writes and deletes bank account rows through stored procedures, and takes every parameter
 * value from the BankAccount object held on the instance. Each public method first overwrites the
 * inherited StoredProcedureName with a procedure name from the StoredProcedure.Name enum. It then
 * builds an SqlParameter array and hands both to a new DataBaseHelper, so StoredProcedureName
 * afterwards names the procedure of the last call. Callers assign BankAccount before any call, and
 * EnablePrivateAccount as well before listing. With BankAccount null, every method throws
 * NullReferenceException while building its parameters.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class BankAccountAccess:DataAccessBase
    {
        public BankAccount BankAccount { get; set; }
        public bool EnablePrivateAccount { get; set; }
        public BankAccountAccess()
        {
        }
        /// <summary>
        /// Sends all fourteen account fields keyed by BankAccountID; the scalar returned by
        /// RunScalar is discarded, so the caller gets no result back.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.BankAccount_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
               new SqlParameter("@BankAccountID",BankAccount.BankAccountID),
                new SqlParameter("@AccountNumber",BankAccount.AccountNumber),
                new SqlParameter("@DepositBank",BankAccount.DepositBank),
                new SqlParameter("@CustomerName",BankAccount.CustomerName),
                new SqlParameter("@Currency",BankAccount.Currency),
                new SqlParameter("@AccountBalance",BankAccount.AccountBalance),
                new SqlParameter("@AccountStatus",BankAccount.AccountStatus),
                new SqlParameter("@Remark",BankAccount.Remark),
                new SqlParameter("@Creator",BankAccount.Creator),
                new SqlParameter("@CreateTime",BankAccount.CreateTime),
                new SqlParameter("@Modifier",BankAccount.Modifier),
                new SqlParameter("@ModifyTime",BankAccount.ModifyTime),
                new SqlParameter("@ParentID",BankAccount.ParentID),
                new SqlParameter("@CorporateAccount",BankAccount.CorporateAccount)
            };
            DataBaseHelper helper = new DataBaseHelper(this.StoredProcedureName);
            helper.RunScalar(ConnectionString, parameters);
        }
        /// <summary>
        /// Fetches one account; only BankAccount.BankAccountID is read, so the other fields may be
        /// unset.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.BankAccount_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@BankAccountID", BankAccount.BankAccountID)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString, parameters);
        }
        /// <summary>
        /// Lists accounts filtered by AccountStatus and ParentID from BankAccount plus the
        /// EnablePrivateAccount flag; BankAccountID is not sent.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.BankAccounts_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@AccountStatus", BankAccount.AccountStatus),
                                new SqlParameter("@ParentID", BankAccount.ParentID),
                                 new SqlParameter("@EnablePrivateAccount",EnablePrivateAccount)
                          };

            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            return helper.Run(ConnectionString,parameters);
        }

        /// <summary>
        /// Unlike the other methods, this one passes its parameters through the helper's Parameters
        /// property and calls the parameterless Run, so this instance's ConnectionString is not
        /// handed to the helper here.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.BankAccount_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                                new SqlParameter("@BankAccountID", BankAccount.BankAccountID)
                          };
            DataBaseHelper helper = new DataBaseHelper(StoredProcedureName);
            helper.Parameters = parameters;
            helper.Run();
        }

    }
}
