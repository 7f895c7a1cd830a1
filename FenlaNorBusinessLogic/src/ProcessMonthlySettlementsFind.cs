/*
 * Loads monthly settlement years from MonthlySettlementAccess.Gets without setting any property on
 * the access object, and exposes the DataSet and whether its first table has rows.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有结算购买年
    public class ProcessMonthlySettlementsFind:IBusinessLogic
    {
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
            MonthlySettlementAccess ms = new MonthlySettlementAccess();

            ResultSet = ms.Gets();
            // A null DataSet is treated the same as zero rows.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
