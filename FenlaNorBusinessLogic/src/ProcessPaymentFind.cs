/*
 * Fills a caller-supplied Payment from one data-access lookup. Invoke hands that same Payment
 * instance to PaymentAccess and calls Get. When the first table has a row, Invoke copies that
 * row's columns back into the instance and sets IsFound. ResultSet keeps the raw set for callers.
 * Null or empty results only set IsFound to false and leave Payment as passed in.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Loads one payment and fills the caller's Payment from the first returned row.
    /// </summary>
    public class ProcessPaymentFind : IBusinessLogic
    {
        /// <summary>
        /// Serves as both input and output: the data access gets this instance, and on a hit its
        /// fields are overwritten. The copy writes through it without a null check, so it must be
        /// set before Invoke.
        /// </summary>
        public Payment Payment { get; set; }

        /// <summary>
        /// Holds whatever Get returned, including null, so callers can read more than the first
        /// row.
        /// </summary>
        public DataSet ResultSet { get; set; }
        public Boolean IsFound { get; set; }

        public ProcessPaymentFind()
        {
        }

        public void Invoke() 
        {
            // A new access object is created on each call, so no lookup state carries over between
            // Invokes.
            PaymentAccess da = new PaymentAccess();

            da.Payment = this.Payment;

            this.ResultSet = da.Get();

            if (this.ResultSet != null)
            {
                // Only table 0 is inspected. A returned set with no rows counts as not found, just
                // like a null set.
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;

                    // Only the first row is copied, and any further rows are ignored.
                    Payment.PaymentID = this.ResultSet.Tables[0].Rows[0]["PaymentID"].ToString();
                    Payment.PaymentNo = this.ResultSet.Tables[0].Rows[0]["PaymentNo"].ToString();
                    // A DBNull column gives an empty string from ToString, which DateTime.Parse
                    // rejects. Unlike AuditTime and TransferTime, this date and the other parsed
                    // columns are not guarded against DBNull.
                    Payment.PaymentDate = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["PaymentDate"].ToString());
                    // The Abstract column maps to the _Abstract property.
                    Payment._Abstract = this.ResultSet.Tables[0].Rows[0]["Abstract"].ToString();
                    Payment.OtherSide = this.ResultSet.Tables[0].Rows[0]["OtherSide"].ToString();
                    Payment.Amount = Decimal.Parse(this.ResultSet.Tables[0].Rows[0]["Amount"].ToString());
                    Payment.ExpenditureCategory = this.ResultSet.Tables[0].Rows[0]["ExpenditureCategory"].ToString();
                    Payment.ExpenditureSubcategory = this.ResultSet.Tables[0].Rows[0]["ExpenditureSubcategory"].ToString();
                    Payment.Remark = this.ResultSet.Tables[0].Rows[0]["Remark"].ToString();
                    Payment.OrderStatus = Int32.Parse(this.ResultSet.Tables[0].Rows[0]["OrderStatus"].ToString());
                    // Creator, Audit and Cashier take the joined name columns, not stored IDs.
                    Payment.Creator = this.ResultSet.Tables[0].Rows[0]["CreatorName"].ToString();
                    Payment.CreateTime = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    Payment.Audit = this.ResultSet.Tables[0].Rows[0]["AuditName"].ToString();
                    // Each parse throws on malformed text. Audit and transfer times are read only
                    // when the column is not DBNull.
                    if (!Convert.IsDBNull(this.ResultSet.Tables[0].Rows[0]["AuditTime"]))
                        Payment.AuditTime = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["AuditTime"].ToString());
                    Payment.PaymentAccount = this.ResultSet.Tables[0].Rows[0]["PaymentAccount"].ToString();
                    Payment.BankStatementID = this.ResultSet.Tables[0].Rows[0]["BankStatementID"].ToString();
                    Payment.CustomerClass = Int32.Parse(this.ResultSet.Tables[0].Rows[0]["CustomerClass"].ToString());
                    Payment.OtherBankAccount = this.ResultSet.Tables[0].Rows[0]["OtherBankAccount"].ToString();
                    // char.Parse needs the column text to be exactly one character. An empty or
                    // longer value throws.
                    Payment.OriginalDocument = char.Parse(this.ResultSet.Tables[0].Rows[0]["OriginalDocument"].ToString());
                    Payment.Cashier = this.ResultSet.Tables[0].Rows[0]["CashierName"].ToString();
                    if (!Convert.IsDBNull(this.ResultSet.Tables[0].Rows[0]["TransferTime"]))
                        Payment.TransferTime = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["TransferTime"].ToString());
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
