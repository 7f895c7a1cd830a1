/*
 * Updates a payment's audit state by giving the Payment property to a new PaymentAccess and
 * calling UpdateAudit, so set Payment before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    public class ProcessPaymentModifyAudit : IBusinessLogic{
        public Payment Payment {
            get;
            set;
        }

        public ProcessPaymentModifyAudit() {
        }

        public void Invoke() {
            PaymentAccess paymentAccess = new PaymentAccess();
			paymentAccess.Payment=this.Payment;
			paymentAccess.UpdateAudit();
        }
    }
}
