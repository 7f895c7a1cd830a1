/*
 * Writes a department's changes. Invoke passes the Department property, a plain wrapper over
 * _department, to DepartmentAccess and calls Update. Nothing comes back to read afterwards.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessDepartmentModify : IBusinessLogic
    {
        private FenlaNor.Common.Department _department;

        #region 业务实体

        public FenlaNor.Common.Department Department
        {
            get
            {
                return _department;
            }
            set
            {
                _department = value;
            }
        }
        #endregion

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.DepartmentAccess access = new DataAccess.Entity.DepartmentAccess();
            access.Department = Department;
            access.Update();
        }
    }
}
