/*
 * Saves an edited office supplies registration by assigning the OfficeSuppliesRegistration
 * property to a new OfficeSuppliesRegistrationAccess and calling its Update method. The property
 * must be set before Invoke is called.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessOfficeSuppliesRegistrationModify : IBusinessLogic {
        public OfficeSuppliesRegistration OfficeSuppliesRegistration {
            get;
            set;
        }

        public ProcessOfficeSuppliesRegistrationModify() {
        }

        public void Invoke() {
            OfficeSuppliesRegistrationAccess officeSuppliesRegistrationAccess = new OfficeSuppliesRegistrationAccess();

            officeSuppliesRegistrationAccess.OfficeSuppliesRegistration = this.OfficeSuppliesRegistration;

            officeSuppliesRegistrationAccess.Update();
        }
    }
}
