using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Adds a root department through the data layer's InsertRoot, not a plain insert.
    /// </summary>
    public class ProcessDepartmentRootAdd : IBusinessLogic
    {
        private Department _department;
        /// <summary>
        /// Plain pass-through property backed by _department.
        /// </summary>
        public Department Department
        {
            get { return _department; }
            set { _department = value; }
        }

        public ProcessDepartmentRootAdd()
        {

        }

        public void Invoke()
        {
            DepartmentAccess DepartmentAccess = new DepartmentAccess();
            DepartmentAccess.Department = Department;
            DepartmentAccess.InsertRoot();
        }
    }
}
