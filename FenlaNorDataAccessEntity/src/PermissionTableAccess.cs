/*
 * Reads and saves per-user permission flags through stored procedures. Update and Get take their
 * values from PermissionTable, while Gets uses RoleMember.EndUserID, so which property must be set
 * depends on the method. Each call overwrites the inherited StoredProcedureName and runs it
 * through a new DataBaseHelper.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class PermissionTableAccess : DataAccessBase
    {
        /// <summary>
        /// Holds the ID and right flags sent by Update, and the ID that Get reads.
        /// </summary>
        public Common.PermissionTable PermissionTable { get; set; }
        /// <summary>
        /// Needed only by Gets, which reads its EndUserID.
        /// </summary>
        public Common.RoleMember RoleMember { get; set; }
        
        #region 构造函数
        public PermissionTableAccess(): base()
        {
        }
        #endregion
        
        #region 新增/编辑
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.PermissionTable_Update.ToString();
                   
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@EndUserID", PermissionTable.PermissionTableID),
                new System.Data.SqlClient.SqlParameter("@PORight",  PermissionTable.PORight),
                new System.Data.SqlClient.SqlParameter("@DARight",  PermissionTable.DARight),
                new System.Data.SqlClient.SqlParameter("@WFRight", PermissionTable.WFRight),
                new System.Data.SqlClient.SqlParameter("@AVRight", PermissionTable.AVRight),
                new System.Data.SqlClient.SqlParameter("@AVRight2", PermissionTable.AVRight2),
                new System.Data.SqlClient.SqlParameter("@HRRight", PermissionTable.HRRight),
                new System.Data.SqlClient.SqlParameter("@CRRight", PermissionTable.CRRight),
                new System.Data.SqlClient.SqlParameter("@CRRight2", PermissionTable.CRRight2),
                new System.Data.SqlClient.SqlParameter("@ADRight", PermissionTable.ADRight),
                new System.Data.SqlClient.SqlParameter("@RPRight", PermissionTable.RPRight)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion
        
        #region 查询所有相关信息
        /// <summary>
        /// Reads the row keyed by PermissionTableID.
        /// </summary>
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.PermissionTable_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@PermissionTableID",  PermissionTable.PermissionTableID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        
        /// <summary>
        /// Lists permission data for the one user given by RoleMember.EndUserID; PermissionTable is
        /// not read here.
        /// </summary>
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.PermissionTables_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@EndUserID",  RoleMember.EndUserID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        
    }
}
