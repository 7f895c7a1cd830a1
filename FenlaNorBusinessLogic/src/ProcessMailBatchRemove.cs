/*
 * Removes mail drafts in one call: the MailIDList string is passed unchanged to MailAccess, whose
 * BatchDeleteDraft does the deletion.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessMailBatchRemove : IBusinessLogic
    {
        public string MailIDList { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MailAccess access = new FenlaNor.DataAccess.Entity.MailAccess();
            access.MailIDList = MailIDList;
            access.BatchDeleteDraft();
        }
    }
}
