/*
 * Hands the filled-in BankAccount to the data-access Update. Invoke returns nothing and sets no
 * status, so the caller learns nothing back from this class.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessBankAccountModify : IBusinessLogic
    {
        #region 是否正确地填写了表单

        public BankAccount BankAccount { get; set; }

        #endregion

        public ProcessBankAccountModify()
        {

        }

        public void Invoke()
        {
            BankAccountAccess bankAccountAccess = new BankAccountAccess();
            bankAccountAccess.BankAccount = BankAccount;
            bankAccountAccess.Update();
        }
    }
}
