/*
 * Wraps the stored procedures for overhaul records tied to a fixed asset: insert-or-edit, list by
 * asset, single read and delete. All input comes from the Overhaul property, which each method
 * reads without a null check. Every method names its procedure in the inherited
 * StoredProcedureName and executes it through a new DataBaseHelper.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class OverhaulAccess : DataAccessBase
    {
        public Common.Overhaul Overhaul { get; set; }
        
        #region 构造函数
        public OverhaulAccess(): base()
        {
        }
        #endregion
        
        #region 新增/编辑
        /// <summary>
        /// Sends the whole record to one procedure that handles both insert and edit: ID, asset
        /// link, document number, date span, reason, remark and the creator and modifier stamps.
        /// The scalar result is not used.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Overhaul_Update.ToString();
                   
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@OverhaulID", Overhaul.OverhaulID),
                new System.Data.SqlClient.SqlParameter("@FixedAssetID",  Overhaul.FixedAssetID),
                new System.Data.SqlClient.SqlParameter("@DocumentNo",  Overhaul.DocumentNo),
                new System.Data.SqlClient.SqlParameter("@StartDate",  Overhaul.StartDate),
                new System.Data.SqlClient.SqlParameter("@EndDate", Overhaul.EndDate),
                new System.Data.SqlClient.SqlParameter("@Reason", Overhaul.Reason),
                new System.Data.SqlClient.SqlParameter("@Remark", Overhaul.Remark),
                new System.Data.SqlClient.SqlParameter("@Creator", Overhaul.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", Overhaul.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", Overhaul.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", Overhaul.ModifyTime)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion
        
        #region 查询所有相关信息
        /// <summary>
        /// Lists overhauls for Overhaul.FixedAssetID, so that is the only field that must be set
        /// for this call.
        /// </summary>
        public System.Data.DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Overhauls_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@FixedAssetID",  Overhaul.FixedAssetID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }

        /// <summary>
        /// Reads one record by OverhaulID; the other Overhaul fields are ignored.
        /// </summary>
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Overhaul_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@OverhaulID",  Overhaul.OverhaulID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        #region 删除
        /// <summary>
        /// Sends FixedAssetID as well as OverhaulID, so both must be filled before deleting.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Overhaul_Delete.ToString();
                      
            //设置存储过程输入参数
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@OverhaulID",  Overhaul.OverhaulID),
                new System.Data.SqlClient.SqlParameter("@FixedAssetID",  Overhaul.FixedAssetID)
            };

            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // Passes the parameters through the helper's Parameters property and calls the
            // parameterless Run, not the ConnectionString overload used by the queries.
            _DataBaseHelper.Parameters = _Parameters;
            _DataBaseHelper.Run();
        }
        #endregion
        
    }
}
