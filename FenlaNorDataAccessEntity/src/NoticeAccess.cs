/*
 * Maps notice records to stored procedures for insert-or-edit, single and list reads, status
 * changes and deletion. Record fields come from the Notice property, while the separate
 * AuditStatus and CurrentUserID properties feed only the queries that name them. Each call sets
 * the inherited StoredProcedureName, builds a parameter array and runs it through a fresh
 * DataBaseHelper. Reads return a DataSet, and writes discard the scalar result.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class NoticeAccess : DataAccessBase
    {
        public Common.Notice Notice { get; set; }
        /// <summary>
        /// List filter used only by Gets. Update and UpdateStatus send Notice.AuditStatus instead,
        /// so setting this property never changes a saved notice.
        /// </summary>
        public int AuditStatus { get; set; }
        /// <summary>
        /// Sent only by Get and Gets2, next to the notice criteria; Gets does not send it.
        /// </summary>
        public string CurrentUserID { get; set; }
        
        #region 构造函数
        public NoticeAccess(): base()
        {
        }
        #endregion
        
        #region 新增/编辑
        /// <summary>
        /// Sends every Notice field, including NoticeID and both the creator and modifier stamps,
        /// to one procedure that is used for both insert and edit.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Notice_Update.ToString();
                   
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@NoticeID", Notice.NoticeID),
                new System.Data.SqlClient.SqlParameter("@NoticeTitle",  Notice.NoticeTitle),
                new System.Data.SqlClient.SqlParameter("@NoticeType",  Notice.NoticeType),
                new System.Data.SqlClient.SqlParameter("@NoticeContents",  Notice.NoticeContents),
                new System.Data.SqlClient.SqlParameter("@IsImportant", Notice.IsImportant),
                new System.Data.SqlClient.SqlParameter("@IsSticky", Notice.IsSticky),
                new System.Data.SqlClient.SqlParameter("@Creator", Notice.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", Notice.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", Notice.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", Notice.ModifyTime),
                new System.Data.SqlClient.SqlParameter("@AuditStatus", Notice.AuditStatus)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion
        
        #region 查询所有相关信息
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Notice_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@NoticeID",  Notice.NoticeID),
                new System.Data.SqlClient.SqlParameter("@CurrentUserID",  CurrentUserID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        
        /// <summary>
        /// Filters by this object's AuditStatus plus Notice.NoticeType and Notice.NoticeTitle.
        /// Notice must therefore be non-null even when only a status filter is wanted, and an unset
        /// AuditStatus is sent as 0.
        /// </summary>
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Notices_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@AuditStatus", AuditStatus),
                new System.Data.SqlClient.SqlParameter("@NoticeType", Notice.NoticeType),
                new System.Data.SqlClient.SqlParameter("@NoticeTitle", Notice.NoticeTitle)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }

        /// <summary>
        /// Uses the same type and title criteria as Gets, but sends CurrentUserID in place of the
        /// status filter.
        /// </summary>
        public System.Data.DataSet Gets2()
        {
            StoredProcedureName = StoredProcedure.Name.Notices_Select2.ToString();

            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@NoticeType", Notice.NoticeType),
                new System.Data.SqlClient.SqlParameter("@NoticeTitle", Notice.NoticeTitle),
                new System.Data.SqlClient.SqlParameter("@CurrentUserID", CurrentUserID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 修改通知状态
        /// <summary>
        /// Sends only NoticeID and Notice.AuditStatus, so these two fields are all that must be
        /// filled for this call.
        /// </summary>
        public void UpdateStatus()
        {
            StoredProcedureName = StoredProcedure.Name.Notice_UpdateStatus.ToString();
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@NoticeID", Notice.NoticeID),
                new System.Data.SqlClient.SqlParameter("@AuditStatus",  Notice.AuditStatus)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion

        #region 删除
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Notice_Delete.ToString();
                      
            //设置存储过程输入参数
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@NoticeID",  Notice.NoticeID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The parameters are set on the helper and the parameterless Run is used, so
            // ConnectionString is not handed over here as it is in the other methods.
            _DataBaseHelper.Parameters = _Parameters;
            _DataBaseHelper.Run();
        }
        #endregion
        
    }
}
