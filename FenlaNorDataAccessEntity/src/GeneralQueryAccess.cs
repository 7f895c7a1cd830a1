/*
 * Runs one stored procedure, the one named by StoredProcedure.Name.GeneralQuery, with the Keyword
 * property as its only parameter, and returns whatever DataSet the shared DataBaseHelper builds
 * from it.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class GeneralQueryAccess : DataAccessBase
    {
        public string Keyword { get; set; }
        
        #region 构造函数
        public GeneralQueryAccess(): base()
        {
        }
        #endregion
                 
        /// <summary>
        /// Reads Keyword when the call is made, so set it before calling.
        /// </summary>
        public System.Data.DataSet Execute()
        {
            StoredProcedureName = StoredProcedure.Name.GeneralQuery.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@Keyword",  Keyword)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
    }
}
