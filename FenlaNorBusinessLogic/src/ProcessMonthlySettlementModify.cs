/*
 * Updates a monthly settlement by handing the caller's MonthlySettlement to
 * MonthlySettlementAccess and calling Update. The property must be set before Invoke, and no
 * result is reported back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMonthlySettlementModify : IBusinessLogic
    {
        public MonthlySettlement MonthlySettlement { get; set; }

        public ProcessMonthlySettlementModify()
        {
        }

        public void Invoke()
        {
            MonthlySettlementAccess MonthlySettlementAccess = new MonthlySettlementAccess();
            MonthlySettlementAccess.MonthlySettlement = MonthlySettlement;
            MonthlySettlementAccess.Update();
        }
    }
}
