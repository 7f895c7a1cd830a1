/*
 * Loads one bank statement and fills it in place. Invoke hands the caller's BankStatement to
 * BankStatementAccess and stores the DataSet from Get in ResultSet. When the first table has a
 * row, it copies that row's columns back into the same BankStatement object. IsFound is false both
 * for a null DataSet and for an empty first table. BankStatement must be set before Invoke, since
 * the access object reads it and the found path writes into it.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessBankStatementFind : IBusinessLogic
    {
        public FenlaNor.Common.BankStatement BankStatement { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.BankStatementAccess access = new FenlaNor.DataAccess.Entity.BankStatementAccess();
            access.BankStatement = this.BankStatement;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    // Only the first row is read; any further rows stay available through
                    // ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    BankStatement.BankStatementID = row["BankStatementID"].ToString();
                    BankStatement.BankAccountID = row["BankAccountID"].ToString();
                    // Each value is turned into a string and parsed back, so DateTime.Parse and
                    // decimal.Parse use the current culture. A DBNull column becomes an empty
                    // string, which these parsers reject with a FormatException.
                    BankStatement.BusinessTime = DateTime.Parse(row["BusinessTime"].ToString());
                    BankStatement.BusinessType = row["BusinessType"].ToString();
                    BankStatement.BusinessID = row["BusinessID"].ToString();
                    BankStatement.Amount = decimal.Parse(row["Amount"].ToString());
                    BankStatement.AccountAmount = decimal.Parse(row["AccountAmount"].ToString());
                    // bool.Parse accepts only the text True or False in any case, so both flag
                    // columns must yield that text.
                    BankStatement.BankStatementType = bool.Parse(row["BankStatementType"].ToString());
                    BankStatement.BankStatementStatus = bool.Parse(row["BankStatementStatus"].ToString());
                    // Creator and Revoker are filled from the CreatorName and RevokerName columns.
                    BankStatement.Creator = row["CreatorName"].ToString();
                    BankStatement.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    BankStatement.Revoker = row["RevokerName"].ToString();
                    BankStatement.RevokeTime = DateTime.Parse(row["RevokeTime"].ToString());
                    BankStatement.OtherSide = row["OtherSide"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
