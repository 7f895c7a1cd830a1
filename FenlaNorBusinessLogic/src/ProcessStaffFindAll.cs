/*
 * Fetches staff through StaffAccess.GetAll, passing along the caller's Staff, and stores the
 * DataSet in ResultSet. IsFound is true only when that DataSet is non-null and its first table has
 * rows.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessStaffFindAll : IBusinessLogic
    {
        public Staff Staff { get; set; }
        public System.Data.DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessStaffFindAll()
        {
        }

        public void Invoke()
        {
            StaffAccess StaffAccess = new StaffAccess();
            StaffAccess.Staff = Staff;
            ResultSet = StaffAccess.GetAll();
            if (ResultSet != null)
            {
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
