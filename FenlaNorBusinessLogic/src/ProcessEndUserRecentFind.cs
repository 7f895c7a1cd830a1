/*
 * Runs EndUserAccess.GetOrderTime and exposes the resulting DataSet, with IsEndUserFound telling
 * whether its first table holds any rows. No input is needed before Invoke.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询最近登录排名前10的员工。
    /// </summary>
    public class ProcessEndUserRecentFind : IBusinessLogic
    {
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessEndUserRecentFind() 
        { 

        }

        /// <summary>
        /// 获取或设置是否查询到员工。为true表示查询到，反之亦然。       
        /// </summary>
        public Boolean IsEndUserFound { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }



        #region IBusinessLogic 成员

        /// <summary>
        /// 查询所有最近登录排名前10的员工。
        /// </summary>
        public void Invoke()
        {
            EndUserAccess access = new EndUserAccess();
            ResultSet = access.GetOrderTime();
            // Reads the first table of the DataSet directly. Any row count above zero gives true
            // and zero gives false.
            IsEndUserFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
        }

        #endregion
    }
}
