/*
 * Loads one receipt. ReceiptAccess.Get receives the caller's Receipt, and the first returned row
 * is copied field by field back into that same Receipt. Once IsFound is true, the caller reads the
 * details from Receipt, while ResultSet keeps the raw rows.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //根据ID查询指定收款单
    public class ProcessReceiptFind : IBusinessLogic
    {
        public Receipt Receipt
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }
        public bool IsFound
        {
            get;
            set;
        }
        public void Invoke()
        {
            ReceiptAccess ra = new ReceiptAccess();

            ra.Receipt = this.Receipt;

            ResultSet = ra.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    // Receipt must be non-null because every field is written in place; ReceiptID
                    // itself is overwritten from the row.
                    Receipt.ReceiptID = ResultSet.Tables[0].Rows[0]["ReceiptID"].ToString();
                    Receipt.ReceiptNo = ResultSet.Tables[0].Rows[0]["ReceiptNo"].ToString();
                    // Dates, Amount, OrderStatus and CustomerClass are parsed from text and throw
                    // on DBNull; AuditTime and TransferTime are left unset when null.
                    Receipt.ReceiptDate = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ReceiptDate"].ToString());
                    // The Abstract column is stored in the _Abstract property.
                    Receipt._Abstract = ResultSet.Tables[0].Rows[0]["Abstract"].ToString();
                    Receipt.Payer = ResultSet.Tables[0].Rows[0]["Payer"].ToString();
                    // Amount goes through Decimal.Parse on the string form, which follows the
                    // current culture's number format.
                    Receipt.Amount = Decimal.Parse(ResultSet.Tables[0].Rows[0]["Amount"].ToString());
                    Receipt.IncomeCategory = ResultSet.Tables[0].Rows[0]["IncomeCategory"].ToString();
                    Receipt.IncomeSubcategory = ResultSet.Tables[0].Rows[0]["IncomeSubcategory"].ToString();
                    Receipt.Remark = ResultSet.Tables[0].Rows[0]["Remark"].ToString();
                    Receipt.OrderStatus = Int32.Parse(ResultSet.Tables[0].Rows[0]["OrderStatus"].ToString());
                    // Creator, Audit and Cashier are filled from the name columns of the row.
                    Receipt.Creator = ResultSet.Tables[0].Rows[0]["CreatorName"].ToString();
                    Receipt.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    Receipt.Audit = ResultSet.Tables[0].Rows[0]["AuditName"].ToString();
                    // Without this check, a DBNull AuditTime would reach DateTime.Parse as an
                    // empty string and throw. When the value is null, AuditTime keeps whatever
                    // value Receipt already had.
                    if (ResultSet.Tables[0].Rows[0]["AuditTime"] != DBNull.Value)
                        Receipt.AuditTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["AuditTime"].ToString());
                    Receipt.AccountReceivable = ResultSet.Tables[0].Rows[0]["AccountReceivable"].ToString();
                    Receipt.BankStatementID = ResultSet.Tables[0].Rows[0]["BankStatementID"].ToString();
                    Receipt.CustomerClass = Int32.Parse(ResultSet.Tables[0].Rows[0]["CustomerClass"].ToString());
                    Receipt.OtherBankAccount = ResultSet.Tables[0].Rows[0]["OtherBankAccount"].ToString();
                    // Char.Parse needs a string of exactly one character, so "1" becomes '1'. An
                    // empty or multi-character OriginalDocument throws FormatException.
                    Receipt.OriginalDocument = Char.Parse(ResultSet.Tables[0].Rows[0]["OriginalDocument"].ToString());
                    Receipt.Cashier = ResultSet.Tables[0].Rows[0]["CashierName"].ToString();
                    if (ResultSet.Tables[0].Rows[0]["TransferTime"] != DBNull.Value)
                        Receipt.TransferTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["TransferTime"].ToString());
                }
                else
                    this.IsFound = false;
            }
            else
            {
                // If nothing is found, Receipt keeps the values the caller set.
                this.IsFound = false;
            }
        
        }
    }
}
