/*
 * Looks up one useful link via UsefulLinkAccess.Get and, on a hit, writes the first row into the
 * caller's UsefulLink. IsFound reports whether a row came back.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定员工的常用链接。
    /// </summary>
    public class ProcessUsefulLinkFind :IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的常用链接。 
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
        public ProcessUsefulLinkFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            UsefulLinkAccess access = new UsefulLinkAccess();
            // UsefulLink must be set before Invoke, because it carries the criteria and also
            // receives the result.
            access.UsefulLink = UsefulLink;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                // A null DataSet and an empty first table both give IsFound false and leave
                // UsefulLink unchanged.
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;

                    //----生成返回对象----
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    UsefulLink.UsefulLinkID = row["UsefulLinkID"].ToString();
                    UsefulLink.EndUserID = row["EndUserID"].ToString();
                    // LinkNo is parsed as Int32, so "3" becomes 3. Empty text from a DBNull column
                    // throws FormatException.
                    UsefulLink.LinkNo = Int32.Parse(row["LinkNo"].ToString());
                    UsefulLink.LinkTitle = row["LinkTitle"].ToString();
                    UsefulLink.LinkContent = row["LinkContent"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
        #endregion
    }
}
