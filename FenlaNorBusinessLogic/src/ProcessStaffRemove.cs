/*
 * Deletes a staff record by handing the Staff property to a new StaffAccess and calling its Delete
 * method, so set Staff first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    public class ProcessStaffRemove : IBusinessLogic{
        public Staff Staff {
            get;
            set;
        }

        public ProcessStaffRemove() {
        }

        public void Invoke() {
            StaffAccess staffAccess = new StaffAccess();
			staffAccess.Staff=this.Staff;
			staffAccess.Delete();
        }
    }
}
