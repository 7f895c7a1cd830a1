/*
 * Reads form content rows through two stored procedures, each run with a new DataBaseHelper
 * against the inherited ConnectionString, returning Run's DataSet directly. GetByWorkFlowID reads
 * only WorkFlowID and GetByVersion reads only FormContent, so each needs just its own property
 * set.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class FormContentAccess : DataAccessBase
    {
        #region Property	
        public string WorkFlowID { get; set; }
        /// <summary>
        /// Fully qualified because this file has no using directive for FenlaNor.Common.
        /// </summary>
        public FenlaNor.Common.FormContent FormContent { get; set; }
        #endregion

        #region Constructor
        public FormContentAccess() : base() { }
        #endregion

        #region Public Method
        /// <summary>
        /// 根据流程ID获取表单内容
        /// </summary>
        public DataSet GetByWorkFlowID()
        {
            StoredProcedureName = StoredProcedure.Name.FormContent_Select_byWorkFlowID.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@WorkFlowID",WorkFlowID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// 根据表单ID和版本号获取表单内容
        /// </summary>
        public DataSet GetByVersion()
        {
            // Pairs FormContent.FormID with FormVersion, so both must be set; a null FormContent
            // throws before the query runs.
            StoredProcedureName = StoredProcedure.Name.FormContent_Select_byVersion.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormID",FormContent.FormID),
                new SqlParameter("@FormVersion",FormContent.FormVersion)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        #endregion


    }
}
