/*
 * Calls MonthlySettlementAccess.GetsByYear on a fresh access object with no properties set, so no
 * year is passed from this class. The rows and an IsFound flag are exposed.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //根据年查询结算所有月份
    public class ProcessMonthlySettlementsFindbyYear:IBusinessLogic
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
           
            ResultSet = ms.GetsByYear();
            // IsFound is true only when the first table holds at least one row.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
