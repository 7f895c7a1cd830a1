/*
 * Finds the top-level department through DepartmentAccess.GetRoot. It tells callers whether one
 * exists yet and, if it does, fills a Department with its ID, name and remarks.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询顶级部门（ParentID为空GUID的部门），并报告是否已建立。
    /// </summary>
    public class ProcessDepartmentRootFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置部门；找到时填入顶级部门的信息。
        /// </summary>
        public Department Department { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置顶级部门是否已建立，true为已建立。
        /// </summary>
        public bool IsRootDepartmentCreated { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessDepartmentRootFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            DepartmentAccess access = new DepartmentAccess();
            // A caller may leave Department unset. A new one is created so the root's data has
            // somewhere to go and can be read back from the property.
            if (Department == null) Department = new Department();
            // Any ParentID the caller set is overwritten before the query, so it does not survive
            // Invoke.
            Department.ParentID = Constants.EMPTYGUID;
            access.Department = Department;
            ResultSet = access.GetRoot();
            IsRootDepartmentCreated = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
            if (IsRootDepartmentCreated)
            {
                // Only DepartmentID, name and remarks are copied. SortNumber, status and the
                // ParentID just set keep their prior values.
                DataRow row = ResultSet.Tables[0].Rows[0];
                Department.DepartmentID = row["DepartmentID"].ToString();
                Department.DepartmentName = row["DepartmentName"].ToString();
                Department.Remarks = row["Remarks"].ToString();
            }
        }
        #endregion
    }
}
