/*
 * Deletes office supplies by handing the OfficeSupplies property to a new OfficeSuppliesAccess and
 * calling its Delete method, so the property must be set before Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessOfficeSuppliesRemove : IBusinessLogic {
        public OfficeSupplies OfficeSupplies {
            get;
            set;
        }

        public ProcessOfficeSuppliesRemove() {
        }

        public void Invoke() {
            OfficeSuppliesAccess officeSuppliesAccess = new OfficeSuppliesAccess();

            officeSuppliesAccess.OfficeSupplies = this.OfficeSupplies;

            officeSuppliesAccess.Delete();
        }
    }
}
