using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询指定时间范围和开户行的期末资金余额 (each account's balance at the end of the period).
    /// </summary>
    public class ProcessReportsFindF14 : IBusinessLogic
    {
        /// <summary>
        /// The date range, bank account and private-account flag are forwarded unchanged to
        /// Get_F_1_4.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DataSet ResultSet { get; set; }
        public string BankAccountID { get; set; }
        public bool IsFound { get; set; }                   // 是否查询到
        public bool EnablePrivateAccount { get; set; }      // 是否显现个人开户行

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessReportsFindF14()
        {
        }

        /// <summary>
        /// 调用函数
        /// </summary>
        public void Invoke()
        {
            ReportsAccess access = new ReportsAccess();
            access.StartTime = this.StartTime;
            access.EndTime = this.EndTime;
            access.BankAccountID = this.BankAccountID;
            access.EnablePrivateAccount = this.EnablePrivateAccount;

            this.ResultSet = access.Get_F_1_4();
            if (this.ResultSet != null)
            {
                this.IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
