/*
 * Reads the most recent monthly settlement via MonthlySettlementAccess.GetLatest and copies its
 * first row into MonthlySettlement, setting IsFound accordingly. No filter is passed to the access
 * object, and ResultSet holds the raw DataSet.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMonthlySettlementFindLatest : IBusinessLogic
    {
        public MonthlySettlement MonthlySettlement { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessMonthlySettlementFindLatest()
        {
            // The constructor creates the entity so Invoke can fill it without the caller
            // supplying one. A caller who replaces it before Invoke gets the fields written into
            // their own object instead.
            MonthlySettlement = new MonthlySettlement();
        }

        public void Invoke()
        {
            MonthlySettlementAccess MonthlySettlementAccess = new MonthlySettlementAccess();
            this.ResultSet = MonthlySettlementAccess.GetLatest();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow Row = ResultSet.Tables[0].Rows[0];

                    MonthlySettlement.MonthlySettlementID = Row["MonthlySettlementID"].ToString();
                    // TargetMonth is kept as text, not parsed into a date.
                    MonthlySettlement.TargetMonth = Row["TargetMonth"].ToString();
                    MonthlySettlement.Creator = Row["CreatorName"].ToString();
                    MonthlySettlement.CreateTime = DateTime.Parse(Row["CreateTime"].ToString());
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
