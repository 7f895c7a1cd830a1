/*
 * Hands the caller's BankAccount to BankAccountAccess and calls its Delete. BankAccount must be
 * set before Invoke, and no outcome is returned or flagged afterwards.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessBankAccountRemove : IBusinessLogic
    {
        public BankAccount BankAccount { get; set; }

        public ProcessBankAccountRemove()
        {
        }

        public void Invoke()
        {
            BankAccountAccess BankAccountAccess = new BankAccountAccess();
            BankAccountAccess.BankAccount = BankAccount;
            BankAccountAccess.Delete();
        }
    }
}
