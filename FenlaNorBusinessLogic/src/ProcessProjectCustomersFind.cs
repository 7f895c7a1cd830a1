/*
 * Calls ProjectAccess.CustomerGets for the project the caller set and keeps the rows in ResultSet.
 * IsFound tells whether any came back, and no row is copied into Project.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定项目的全部客户。
    /// </summary>
    public class ProcessProjectCustomersFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的项目（只用ProjectID）。
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置查询是否成功，true为成功，false为失败。
        /// </summary>
        public Boolean IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessProjectCustomersFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ProjectAccess access = new ProjectAccess();
            access.Project = Project;
            ResultSet = access.CustomerGets();
            // A null set stops the test early and gives false before Tables[0] is read. Otherwise
            // one or more rows in the first table gives true: two customers give true, none gives
            // false.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
        }
        #endregion
    }
}
