/*
 * Calls MonthlySettlementAccess.Check for the range StartTime to EndTime and copies four counts
 * from the first row: receipts, payments, sales receipts and salary. StartTime and EndTime must be
 * set before Invoke. When no row comes back, IsFound is false and the counts keep their previous
 * values.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// A one-shot check object: set the range, call Invoke, then read IsFound and the counts.
    /// </summary>
    public class ProcessMonthlySettlementCheck : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置处理结果。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置计算结果。如果为True表示已成功计算，否则表示未成功计算。
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// The start of the range handed to Check. Whether the bounds are inclusive is decided
        /// there.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// The counts are Int64, so totals above Int32.MaxValue still fit.
        /// </summary>
        public Int64 Count_Receipt { get; set; }

        public Int64 Count_Payment { get; set; }

        public Int64 Count_SalesReceipt { get; set; }

        public Int64 Count_Salary { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessMonthlySettlementCheck()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            MonthlySettlementAccess access = new MonthlySettlementAccess();
            access.StartTime = StartTime;
            access.EndTime = EndTime;

            ResultSet = access.Check();
            if (ResultSet != null)
            {
                // Only row 0 matters, and the query is expected to return one summary row.
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;

                    //------生成返回结果集------
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    // Int64.Parse works on the text form, so a count of 12 round-trips to 12. A
                    // DBNull count prints as empty text and throws.
                    Count_Receipt = Int64.Parse(row["Count_Receipt"].ToString());
                    Count_Payment = Int64.Parse(row["Count_Payment"].ToString());
                    Count_SalesReceipt = Int64.Parse(row["Count_SalesReceipt"].ToString());
                    Count_Salary = Int64.Parse(row["Count_Salary"].ToString());
                }
            }
            else
            {
                IsFound = false;
            }
        }
        #endregion
    }
}
