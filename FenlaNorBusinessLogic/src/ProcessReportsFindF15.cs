/*
 * Runs the report query Get_F_1_5 for one subject code over a date range and exposes the DataSet
 * with a found flag. StartTime, EndTime, SubCategoryID and EnablePrivateAccount must all be set
 * before Invoke, because each is copied to ReportsAccess just before the query.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定科目在指定期间每月月初数。
    /// </summary>
    public class ProcessReportsFindF15 : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置统计起始日期。
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 获取或设置统计终止日期。
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 获取或设置科目会计编码。
        /// </summary>
        public string SubCategoryID { get; set; }

        /// <summary>
        /// 获取或设置是否启用 启用则 true。
        /// </summary>
        public Boolean EnablePrivateAccount { get; set; }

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
        public ProcessReportsFindF15()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ReportsAccess access = new ReportsAccess();
            access.StartTime = this.StartTime;
            access.EndTime = this.EndTime;
            // The property is named SubCategoryID here but SubcategoryID on the access object. The
            // value is copied unchanged.
            access.SubcategoryID = this.SubCategoryID;
            // Copied as is, so a freshly constructed instance sends false.
            access.EnablePrivateAccount = this.EnablePrivateAccount;
            ResultSet = access.Get_F_1_5();
            if (ResultSet != null)
            {
                // Any row gives true. A range with no figures yields an empty first table and
                // false.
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
