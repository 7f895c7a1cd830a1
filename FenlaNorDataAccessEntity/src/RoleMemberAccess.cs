/*
 * Reads and replaces a role's member list through two stored procedures keyed by
 * RoleMember.RoleID. Gets returns the members as a DataSet. Update sends the role together with
 * the EndUserIDs string in a single call.
 */
using System.Data;
using FenlaNor.Common;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 角色人员配置的数据库访问类。
    /// </summary>
    public class RoleMemberAccess : DataAccessBase
    {
        public RoleMember RoleMember
        {
            get;
            set;
        }

        /// <summary>
        /// Read only by Update and sent unchanged as one value. This class does no splitting or
        /// checking of its contents, and a null string means the parameter is not sent.
        /// </summary>
        public string EndUserIDs
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RoleMemberAccess()
        {
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns>返回数据集。</returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.RoleMembers_Select.ToString();

            // Only RoleID is read from RoleMember.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@RoleID", RoleMember.RoleID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 增加、修改或删除一条或多条记录。
        /// </summary> 
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.RoleMembers_Update.ToString();

            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@RoleID",RoleMember.RoleID),
                new SqlParameter("@EndUserIDs",EndUserIDs)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            dbHelper.RunScalar(ConnectionString, parameters);
        }
    }
}
