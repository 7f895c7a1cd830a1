/*
 * Lists payments matching the Payment object and the StartTime to EndTime range, leaving every row
 * in ResultSet. IsFound only says whether the first table has any rows.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessPaymentsFind : IBusinessLogic
    {
        /// <summary>
        /// 账务流水账
        /// </summary>
        public Payment Payment { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 截止时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        public void Invoke()
        {
            PaymentAccess dalPayment = new PaymentAccess();
            dalPayment.Payment = this.Payment;
            // Both bounds are copied as they stand; if the caller never sets them they are
            // DateTime.MinValue.
            dalPayment.StartTime = this.StartTime;
            dalPayment.EndTime = this.EndTime;
            ResultSet = dalPayment.Gets();

            if (ResultSet != null)
            {
                // Any row count above zero counts as found. A null result and an empty table both
                // give false, and the rows themselves are not read here.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                return;
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
