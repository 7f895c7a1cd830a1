using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    /// <summary>
    /// Saves a Payment: a new one, or the changes to an existing one.
    /// </summary>
    public class ProcessPaymentModify : IBusinessLogic{
        public Payment Payment {
            get;
            set;
        }

        public ProcessPaymentModify() {
        }

        /// <summary>
        /// Payment must be set first; nothing is returned.
        /// </summary>
        public void Invoke() {
            PaymentAccess paymentAccess = new PaymentAccess();
            paymentAccess.Payment = this.Payment;
            paymentAccess.Update();
        }
    }
}
