/*
 * Sends the filled-in Receipt to the data-access Update; Invoke returns nothing and sets no status
 * for the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessReceiptModify:IBusinessLogic
    {
         #region 是否正确地填写了表单

        public Receipt Receipt { get; set; }
       
        #endregion

        public ProcessReceiptModify()
        {

        }

        public void Invoke()
        {

            ReceiptAccess ra = new ReceiptAccess();
            ra.Receipt = Receipt;
          ra.Update();
        }
    }
}
