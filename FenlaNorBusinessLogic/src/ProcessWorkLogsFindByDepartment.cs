/*
 * Lists one department's work logs between FromDate and ToDate via WorkLogAccess.GetsByDepartment.
 * It exposes the DataSet and whether it has rows.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定日期范围内本部门日志列表。
    /// </summary>
    public class ProcessWorkLogsFindByDepartment : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置用户所属部门编号。
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// 获取或设置起始日期。
        /// </summary>
        public DateTime FromDate { get; set; }

        /// <summary>
        /// 获取或设置终止日期。
        /// </summary>
        public DateTime ToDate { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询结果是否有数据。是则为true，否则为false。
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessWorkLogsFindByDepartment()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            WorkLogAccess access = new WorkLogAccess();
            // All three inputs are copied just before the query, so they must be set before
            // Invoke. Unset dates arrive as DateTime.MinValue.
            access.DepartmentID = this.DepartmentID;
            access.FromDate = this.FromDate;
            access.ToDate = this.ToDate;
            ResultSet = access.GetsByDepartment();
            if (ResultSet != null)
            {
                // Any row gives true, while a range in which the department logged nothing yields
                // an empty first table and false. Whether FromDate and ToDate are inclusive is
                // decided by the access layer.
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsFound = false;
            }
        }
        #endregion
    }
}
