/*
 * Looks up one resource through ResourceAccess and, when a row comes back, copies that row's
 * columns into the caller's Resource object, so the same instance carries the stored values
 * afterwards. The caller sets Resource, calls Invoke, then reads IsFound and, if it is true, the
 * refreshed Resource. The raw DataSet stays in ResultSet for callers that need columns the entity
 * does not hold.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定的资源（只用ResourceID），找到时把第一行复制到Resource。
    /// </summary>
    public class ProcessResourceFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的资源。
        /// </summary>
        public Resource Resource { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置是否找到。
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessResourceFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ResourceAccess access = new ResourceAccess();
            access.Resource = Resource;
            ResultSet = access.Get();
            // The null check comes first so the && short-circuits before Tables[0] is touched. An
            // empty first table gives false and leaves Resource exactly as the caller passed it.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
            if (IsFound)
            {
                DataRow row = ResultSet.Tables[0].Rows[0];
                // Only the first row is read and any further rows are ignored. Creator and
                // Modifier are filled from the CreatorName and ModifierName columns.
                Resource.ResourceID = row["ResourceID"].ToString();
                Resource.ResourceCode = row["ResourceCode"].ToString();
                Resource.ResourceName = row["ResourceName"].ToString();
                Resource.DepartmentID = row["DepartmentID"].ToString();
                Resource.ResourceCategory = row["ResourceCategory"].ToString();
                // A DBNull cell becomes an empty string through ToString, so a NULL UseSituation,
                // BeLent, CreateTime or ModifyTime makes its Parse call throw FormatException. The
                // fields assigned before the failing one are already overwritten by then.
                Resource.UseSituation = int.Parse(row["UseSituation"].ToString());
                Resource.BeLent = bool.Parse(row["BeLent"].ToString());
                Resource.Remark = row["Remark"].ToString();
                Resource.Creator = row["CreatorName"].ToString();
                Resource.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                Resource.Modifier = row["ModifierName"].ToString();
                Resource.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
            }
        }
        #endregion
    }
}
