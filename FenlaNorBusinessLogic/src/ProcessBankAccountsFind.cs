/*
 * Queries bank accounts. Invoke copies BankAccount and EnablePrivateAccount onto a new
 * BankAccountAccess, stores the data set from Gets in ResultSet, and sets IsFound when its first
 * table has rows.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询开户行信息。
    /// </summary>
    public class ProcessBankAccountsFind : IBusinessLogic
    {
        public BankAccount BankAccount { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public bool EnablePrivateAccount { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessBankAccountsFind()
        {
        }
        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            BankAccountAccess access = new BankAccountAccess();
            access.BankAccount = this.BankAccount;
            // The flag is copied onto the access object only here, so it must be set before
            // Invoke. Changing it afterwards has no effect until Invoke runs again.
            access.EnablePrivateAccount = this.EnablePrivateAccount;
            this.ResultSet = access.Gets();
            if (this.ResultSet != null)
            {
                this.IsFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
