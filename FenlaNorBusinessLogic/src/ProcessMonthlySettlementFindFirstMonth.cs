/*
 * Reads the settlement dates of the first month: GetFirstMonth is called with no input, and the
 * first row's Date_Receipt, Date_Payment and Date_SalesReceipt columns are copied into the
 * properties of the same names. IsFound tells whether a row came back; when it is false the three
 * dates keep whatever values they held before. ResultSet keeps the raw DataSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMonthlySettlementFindFirstMonth : IBusinessLogic
    {
        public DataSet ResultSet { get; set; }
        public DateTime Date_Receipt { get; set; }
        public DateTime Date_Payment { get; set; }
        public DateTime Date_SalesReceipt { get; set; }
        public bool IsFound { get; set; }

        public ProcessMonthlySettlementFindFirstMonth()
        {
        }

        public void Invoke()
        {
            MonthlySettlementAccess MonthlySettlementAccess = new MonthlySettlementAccess();
            this.ResultSet = MonthlySettlementAccess.GetFirstMonth();

            if (this.ResultSet != null)
            {
                // Only row 0 of the first table is read; any further rows are ignored.
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    //将结果读入到各日期属性中
                    this.IsFound = true;

                    DataRow DataRow = this.ResultSet.Tables[0].Rows[0];

                    // A DBNull column turns into an empty string through ToString, so this one
                    // check covers both NULL and blank values.
                    if (!string.IsNullOrEmpty(DataRow["Date_Receipt"].ToString()))
                    {
                        this.Date_Receipt = DateTime.Parse(DataRow["Date_Receipt"].ToString());
                    }
                    else 
                    {
                        // An empty date becomes SqlDateTime.MinValue cast to DateTime, which stays
                        // inside the SqlDateTime range, unlike DateTime.MinValue; callers can
                        // compare against it to spot a missing date.
                        this.Date_Receipt = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    }

                    if (!string.IsNullOrEmpty(DataRow["Date_Payment"].ToString()))
                    {
                        this.Date_Payment = DateTime.Parse(DataRow["Date_Payment"].ToString());
                    }
                    else
                    {
                        this.Date_Payment = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    }
                    
                    if (!string.IsNullOrEmpty(DataRow["Date_SalesReceipt"].ToString()))
                    {
                        this.Date_SalesReceipt = DateTime.Parse(DataRow["Date_SalesReceipt"].ToString());
                    }
                    else
                    {
                        this.Date_SalesReceipt = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    }
                }
                else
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
