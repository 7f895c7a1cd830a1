/*
 * Reads one department through DepartmentAccess.Get. When a row comes back, it overwrites the
 * fields of the caller's Department with that row's values, so the same object carries the key in
 * and the data out.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 按部门ID查询一个部门。
    /// </summary>
    public class ProcessDepartmentFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的部门（只用DepartmentID）；找到时填入部门的信息。
        /// </summary>
        public Department Department { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置是否找到部门，true为找到。
        /// </summary>
        public bool IsDepartmentFind { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessDepartmentFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            DepartmentAccess access = new DepartmentAccess();
            access.Department = Department;
            ResultSet = access.Get();
            // A null result counts as not found and leaves Department exactly as the caller passed
            // it.
            IsDepartmentFind = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
            if (IsDepartmentFind)
            {
                DataRow row = ResultSet.Tables[0].Rows[0];
                // Only the first row is copied, even if more come back. DepartmentID is rewritten
                // with the stored value too.
                Department.DepartmentID = row["DepartmentID"].ToString();
                Department.DepartmentName = row["DepartmentName"].ToString();
                Department.ParentID = row["ParentID"].ToString();
                Department.Remarks = row["Remarks"].ToString();
                // Convert.ToInt32 works on the boxed cell value, so any integral column type or
                // numeric text is accepted for SortNumber and DepartmentStatus.
                Department.SortNumber = Convert.ToInt32(row["SortNumber"]);
                Department.DepartmentStatus = Convert.ToInt32(row["DepartmentStatus"]);
            }
        }
        #endregion
    }
}
