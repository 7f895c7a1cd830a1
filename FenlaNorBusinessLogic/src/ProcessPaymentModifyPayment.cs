/*
 * Saves an edited payment record by giving Payment to a new PaymentAccess and calling its
 * UpdatePayment; the caller gets no result or status back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessPaymentModifyPayment : IBusinessLogic
    {
        /// <summary>
        /// 账务流水账
        /// </summary>
        public Payment Payment { get; set; }

        public void Invoke()
        {
            PaymentAccess dalPayment = new PaymentAccess();
            dalPayment.Payment = this.Payment;

            dalPayment.UpdatePayment();
        }
    }
}
