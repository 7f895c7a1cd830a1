/*
 * Looks up useful links for the UsefulLink set before Invoke. A new UsefulLinkAccess runs Gets,
 * the DataSet goes into ResultSet, and IsFound reports whether its first table has rows.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定员工的全部常用链接。
    /// </summary>
    public class ProcessUsefulLinksFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的常用链接（只用EndUserID）。
        /// </summary>
        public UsefulLink UsefulLink { get; set; }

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
        public ProcessUsefulLinksFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            UsefulLinkAccess access = new UsefulLinkAccess();
            access.UsefulLink = UsefulLink;
            ResultSet = access.Gets();
            // The null test runs before Tables[0] is read, so a null result gives false without
            // throwing. A first table with 0 rows also gives false, and 1 or more rows gives true.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
        }
        #endregion
    }
}
