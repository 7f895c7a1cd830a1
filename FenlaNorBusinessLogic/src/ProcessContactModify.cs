/*
 * Saves changes to a contact by handing the caller's Contact to ContactAccess and calling Update;
 * nothing is returned or checked here.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessContactModify : IBusinessLogic
    {
        public FenlaNor.Common.Contact Contact { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ContactAccess access = new FenlaNor.DataAccess.Entity.ContactAccess();
            access.Contact = this.Contact;
            access.Update();
        }
    }
}
