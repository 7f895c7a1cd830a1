/*
 * Maps role records to stored procedures for insert-or-edit, single read, full list, list by user
 * and delete. Role supplies the record data and ID, while RoleMember supplies only the user ID for
 * GetsByEndUserID. Each method sets the inherited StoredProcedureName, builds its parameters and
 * runs them through a fresh DataBaseHelper. Reads return a DataSet, and writes ignore the scalar
 * result.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class RoleAccess : DataAccessBase
    {
        public Common.Role Role { get; set; }
        /// <summary>
        /// Read only by GetsByEndUserID, which takes its EndUserID.
        /// </summary>
        public Common.RoleMember RoleMember { get; set; }
        
        #region 构造函数
        public RoleAccess(): base()
        {
        }
        #endregion
        
        #region 新增/编辑
        /// <summary>
        /// Sends RoleID, the five name fields and Sequence to one procedure that is used for both
        /// insert and edit.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Role_Update.ToString();
                   
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@RoleID", Role.RoleID),
                new System.Data.SqlClient.SqlParameter("@RoleName1",  Role.RoleName1),
                new System.Data.SqlClient.SqlParameter("@RoleName2",  Role.RoleName2),
                new System.Data.SqlClient.SqlParameter("@RoleName3",  Role.RoleName3),
                new System.Data.SqlClient.SqlParameter("@RoleName4", Role.RoleName4),
                new System.Data.SqlClient.SqlParameter("@RoleName5", Role.RoleName5),
                new System.Data.SqlClient.SqlParameter("@Sequence", Role.Sequence)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion
        
        #region 查询所有相关信息
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Role_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@RoleID",  Role.RoleID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        
        /// <summary>
        /// Lists all roles and sends no parameters, so neither Role nor RoleMember needs to be set.
        /// </summary>
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Roles_Select.ToString();
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString);
        }

        /// <summary>
        /// Lists the roles linked to RoleMember.EndUserID. RoleMember is read without a null check,
        /// so it must be assigned first.
        /// </summary>
        public System.Data.DataSet GetsByEndUserID()
        {
            StoredProcedureName = StoredProcedure.Name.Roles_Select_byEndUserID.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@EndUserID",  RoleMember.EndUserID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 删除
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Role_Delete.ToString();
                      
            //设置存储过程输入参数
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@RoleID",  Role.RoleID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The parameters go through the helper's Parameters property and the parameterless Run
            // is called, not the ConnectionString overload used by the reads.
            _DataBaseHelper.Parameters = _Parameters;
            _DataBaseHelper.Run();
        }
        #endregion
        
    }
}
