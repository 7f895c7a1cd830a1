/*
 * Fetches every department through DepartmentAccess.GetAll and exposes the DataSet with an IsFound
 * flag. No input is needed before Invoke.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询所有部门。 
    /// </summary>
    public class ProcessDepartmentFindAll : IBusinessLogic 
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置查询结果。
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
        public ProcessDepartmentFindAll()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            DepartmentAccess access = new DepartmentAccess();
            ResultSet = access.GetAll();
            if (ResultSet != null)
            {
                // True when the first table has at least one row, so three departments give true
                // and zero give false. This step expects the DataSet to contain at least one
                // table.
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
