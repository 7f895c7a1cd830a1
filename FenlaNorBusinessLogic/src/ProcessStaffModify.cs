/*
 * Sends the filled-in Staff entity to the data-access Update; Invoke returns nothing and sets no
 * status.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessStaffModify : IBusinessLogic
    {
        #region 是否正确地填写了表单

        public Staff Staff { get; set; }
        #endregion

        public ProcessStaffModify()
        {

        }

        public void Invoke()
        {

            StaffAccess staffAccess = new StaffAccess();
            staffAccess.Staff = Staff;
            staffAccess.Update();
        }
    }
}
