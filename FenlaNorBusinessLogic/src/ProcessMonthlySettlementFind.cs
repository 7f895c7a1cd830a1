/*
 * Runs in one of two modes, chosen by whether MonthlySettlement is null. Without it, the four
 * filter strings drive a list search that fills only ResultSet and IsFound. With it, a single
 * settlement is fetched and its first row is copied back into that entity.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMonthlySettlementFind:IBusinessLogic
    {
        public MonthlySettlement MonthlySettlement { get; set; }

        public DataSet ResultSet { get; set; }
        #region isfound
        public bool IsFound { get; set; }
        #endregion

        // The settlement list's search (used when MonthlySettlement is not set).
        public string CreateDateFrom { get; set; }
        /// <summary>
        /// These filters are passed through as strings, unchanged and unvalidated, to the search
        /// access.
        /// </summary>
        public string CreateDateTo { get; set; }
        public string CreateUser { get; set; }
        public string CheckResult { get; set; }
       
        public ProcessMonthlySettlementFind()
        {
        }

        public void Invoke()
        {
            if (MonthlySettlement == null)
            {
                MonthlySettlementSearchAccess searchAccess = new MonthlySettlementSearchAccess();
                searchAccess.CreateDateFrom = CreateDateFrom;
                searchAccess.CreateDateTo = CreateDateTo;
                searchAccess.CreateUser = CreateUser;
                searchAccess.CheckResult = CheckResult;
                ResultSet = searchAccess.Gets();
                // In search mode, a null DataSet or an empty first table gives false.
                IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count != 0;
                // Returning here keeps the single-record path below from running in search mode.
                return;
            }

            MonthlySettlementAccess monthlySettlementAccess = new MonthlySettlementAccess();
            monthlySettlementAccess.MonthlySettlement = MonthlySettlement;
            ResultSet = monthlySettlementAccess.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is copied. CreateTime must parse as a DateTime, and
                    // Creator takes the name column rather than an ID.
                    DataRow dr =  ResultSet.Tables[0].Rows[0];
                    MonthlySettlement.MonthlySettlementID = dr["MonthlySettlementID"].ToString();
                    MonthlySettlement.TargetMonth = dr["TargetMonth"].ToString();
                    MonthlySettlement.Creator = dr["CreatorName"].ToString();
                    MonthlySettlement.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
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
