/*
 * Deletes a contact by handing the Contact property to a new ContactAccess and calling its Delete
 * method, so Contact must be set before Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    /// <summary>
    /// Removes a contact
    /// </summary>
    public class ProcessContactRemove : IBusinessLogic {
        public Contact Contact {
            get;
            set;
        }

        public ProcessContactRemove() {
        }

        public void Invoke() {
            ContactAccess contactAccess = new ContactAccess();

            contactAccess.Contact = this.Contact;

            contactAccess.Delete();
        }

    }
}
