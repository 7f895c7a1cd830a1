/*
 * Loads one sales receipt through SalesReceiptAccess.Get and, when the first table has a row,
 * copies that row's columns onto the caller's SalesReceipt and sets IsFound. The caller sets
 * SalesReceipt before Invoke and reads it back afterwards, while ResultSet holds the raw DataSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesReceiptFind : IBusinessLogic
    {
        public SalesReceipt SalesReceipt { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessSalesReceiptFind()
        {
        }

        public void Invoke()
        {
            SalesReceiptAccess SalesReceiptAccess = new SalesReceiptAccess();
            SalesReceiptAccess.SalesReceipt = SalesReceipt;
            ResultSet = SalesReceiptAccess.Get();
            // ResultSet is read directly here, so Get must return a non-null DataSet with at least
            // one table, or this line throws.
            if (ResultSet.Tables[0].Rows.Count != 0)
            {
                IsFound = true;
                SalesReceipt.SalesReceiptID = ResultSet.Tables[0].Rows[0]["SalesReceiptID"].ToString();
                SalesReceipt.SalesOrderID = ResultSet.Tables[0].Rows[0]["SalesOrderID"].ToString();
                // ReceiptDate, Amount, OrderStatus, CreateTime and AuditTime are parsed from
                // strings. Each of those columns must therefore be non-null, because a DBNull
                // becomes an empty string and Parse throws.
                SalesReceipt.ReceiptDate = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ReceiptDate"].ToString());
                SalesReceipt._Abstract = ResultSet.Tables[0].Rows[0]["Abstract"].ToString();
                SalesReceipt.Amount = decimal.Parse(ResultSet.Tables[0].Rows[0]["Amount"].ToString());
                SalesReceipt.IncomeCategory = ResultSet.Tables[0].Rows[0]["IncomeCategory"].ToString();
                SalesReceipt.IncomeSubcategory = ResultSet.Tables[0].Rows[0]["IncomeSubcategory"].ToString();
                SalesReceipt.Remark = ResultSet.Tables[0].Rows[0]["Remark"].ToString();
                SalesReceipt.OrderStatus = int.Parse(ResultSet.Tables[0].Rows[0]["OrderStatus"].ToString());
                // Creator and Audit are filled from the CreatorName and AuditName columns.
                SalesReceipt.Creator = ResultSet.Tables[0].Rows[0]["CreatorName"].ToString();
                SalesReceipt.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                SalesReceipt.Audit = ResultSet.Tables[0].Rows[0]["AuditName"].ToString();
                SalesReceipt.AuditTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["AuditTime"].ToString());
                SalesReceipt.AccountReceivable = ResultSet.Tables[0].Rows[0]["AccountReceivable"].ToString();
                SalesReceipt.BankStatementID = ResultSet.Tables[0].Rows[0]["BankStatementID"].ToString();
                SalesReceipt.OtherBankAccount = ResultSet.Tables[0].Rows[0]["OtherBankAccount"].ToString();
                // char.Parse needs exactly one character, so OriginalDocument must hold a
                // single-character value; an empty or longer string throws.
                SalesReceipt.OriginalDocument = char.Parse(ResultSet.Tables[0].Rows[0]["OriginalDocument"].ToString());
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
