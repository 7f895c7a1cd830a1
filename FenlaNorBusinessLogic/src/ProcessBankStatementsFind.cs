/*
 * Fetches bank statements through BankStatementAccess.Gets, passing the BankStatement filter
 * together with the FromDate and ToDate range. The rows are exposed as ResultSet, and IsFound says
 * whether any came back.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessBankStatementsFind : IBusinessLogic
    {
        public BankStatement BankStatement { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessBankStatementsFind()
        {
        }

        public void Invoke()
        {
            BankStatementAccess BankStatementAccess = new BankStatementAccess();

            BankStatementAccess.BankStatement = BankStatement;
            BankStatementAccess.FromDate = FromDate;
            BankStatementAccess.ToDate = ToDate;

            this.ResultSet = BankStatementAccess.Gets();
            if (this.ResultSet != null)
            {
                // IsFound is true when the first table has at least one row; a null DataSet leads
                // to false through the else branch.
                IsFound = this.ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
