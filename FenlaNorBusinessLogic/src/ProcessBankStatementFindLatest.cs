/*
 * Finds the most recently added bank statement. Invoke passes BankStatement to
 * BankStatementAccess.GetLatest and keeps the data set in ResultSet. On a hit it writes the first
 * row's BankStatementID back into the same BankStatement object, so the caller's instance receives
 * the ID.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询最新添加的银行对账单。
    /// </summary>
    public class ProcessBankStatementFindLatest : IBusinessLogic
    {
        public BankStatement BankStatement { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessBankStatementFindLatest()
        {
        }

        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            BankStatementAccess access = new BankStatementAccess();
            access.BankStatement = this.BankStatement;
            this.ResultSet = access.GetLatest();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;
                    // Only the ID is copied, and only from the first row. BankStatement must be
                    // non-null, because the ID is written into it here.
                    this.BankStatement.BankStatementID = this.ResultSet.Tables[0].Rows[0]["BankStatementID"].ToString();
                }
                else  // The results set is empty.
                {
                    this.IsFound = false;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
