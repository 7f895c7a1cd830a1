/*
 * Checks whether a department has child records. Invoke gives Department to DepartmentAccess,
 * stores the GetChild DataSet in ResultSet and sets IsChildFind when the first table holds at
 * least one row. The properties are plain wrappers over the private fields. Department must be set
 * before Invoke; ResultSet keeps the child rows for the caller to read.
 */
using FenlaNor.DataAccess;
using System.Data;
namespace FenlaNor.BusinessLogic
{
    public class ProcessDepartmentChildFind : IBusinessLogic
    {
        private FenlaNor.Common.Department _department;
        private DataSet _resultset;
        private bool _ischildfind;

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

        public ProcessDepartmentChildFind() { }
        
        #region 处理结果
        public DataSet ResultSet
        {
            get
            {
                return _resultset;
            }
            set
            {
                _resultset = value;
            }
        }

        public bool IsChildFind
        {
            get
            {
                return _ischildfind;
            }
            set
            {
                _ischildfind = value;
            }
        }

        #endregion

        public void Invoke()
        {

            FenlaNor.DataAccess.Entity.DepartmentAccess access = new DataAccess.Entity.DepartmentAccess();
            access.Department = Department;
            ResultSet = access.GetChild();

            // Only the row count is tested; no rows are copied back into Department.
            if (ResultSet.Tables[0].Rows.Count > 0)
            {
                IsChildFind = true;
            }
            else
            {
                this.IsChildFind = false;
            }
        }
    }
}
