/*
 * Lists the members of one workgroup. GetByWorkgroupID reads WorkgroupMember.WorkgroupID, sets the
 * inherited StoredProcedureName and returns the DataSet from a DataBaseHelper run against the
 * inherited ConnectionString.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 工作组人员的数据库访问类。
    /// </summary>
    public class WorkgroupMemberAccess : DataAccessBase
    {
        /// <summary>
        /// Must be set before GetByWorkgroupID is called; only its WorkgroupID is read.
        /// </summary>
        public WorkgroupMember WorkgroupMember
        {
            get;
            set;
        }

        /// <summary>
        /// 创建类的默认实例。
        /// </summary>
        public WorkgroupMemberAccess()
        {
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns></returns>
        public DataSet GetByWorkgroupID()
        {
            StoredProcedureName = StoredProcedure.Name.WorkgroupMember_Select_byWorkgroupID.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("WorkgroupID",WorkgroupMember.WorkgroupID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }
    }
}
