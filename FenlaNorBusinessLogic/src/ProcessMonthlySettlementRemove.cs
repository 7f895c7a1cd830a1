/*
 * Hands the MonthlySettlement entity to the data-access Delete; nothing is returned or flagged, so
 * callers learn no outcome.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMonthlySettlementRemove : IBusinessLogic
    {
        public MonthlySettlement MonthlySettlement { get; set; }
       
        public ProcessMonthlySettlementRemove()
        {
        }

        public void Invoke()
        {
            MonthlySettlementAccess monthlySettlementAccess = new MonthlySettlementAccess();
            monthlySettlementAccess.MonthlySettlement = MonthlySettlement;
            monthlySettlementAccess.Delete();
         }
    }

    }
