/*
 * Saves and reads one user's settings record through two stored procedures, both keyed by
 * Setting.EndUserID. Update sends every setting field at once, so a caller changing one value
 * should load the others first, or they are sent as whatever the Setting object currently holds.
 */
namespace FenlaNor.DataAccess.Entity
{
    public class SettingAccess : DataAccessBase
    {
        /// <summary>
        /// Must be assigned before either method, since both read EndUserID from it.
        /// </summary>
        public Common.Setting Setting { get; set; }
        
        #region 构造函数
        public SettingAccess(): base()
        {
        }
        #endregion
        
        #region 新增/编辑
        /// <summary>
        /// Sends all twelve fields to one insert-or-edit procedure and discards the scalar result.
        /// These run from the mailbox and file cabinet capacities through the page sizes, search
        /// range and private bank account switch to name mode, weather link and attachment limit.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Setting_Update.ToString();
                   
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@EndUserID", Setting.EndUserID),
                new System.Data.SqlClient.SqlParameter("@MailboxCapacity",  Setting.MailboxCapacity),
                new System.Data.SqlClient.SqlParameter("@FileCabinetCapacity",  Setting.FileCabinetCapacity),
                new System.Data.SqlClient.SqlParameter("@MailNumberPerPage",  Setting.MailNumberPerPage),
                new System.Data.SqlClient.SqlParameter("@MaxMailNumberPerPage", Setting.MaxMailNumberPerPage),
                new System.Data.SqlClient.SqlParameter("@RecordNumberPerPage", Setting.RecordNumberPerPage),
                new System.Data.SqlClient.SqlParameter("@MaxRecordNumberPerPage", Setting.MaxRecordNumberPerPage),
                new System.Data.SqlClient.SqlParameter("@DefaultSearchDateRange", Setting.DefaultSearchDateRange),
                new System.Data.SqlClient.SqlParameter("@EnablePrivateBankAccount", Setting.EnablePrivateBankAccount),
                new System.Data.SqlClient.SqlParameter("@NameMode", Setting.NameMode),
                new System.Data.SqlClient.SqlParameter("@WeatherLink", Setting.WeatherLink),
                new System.Data.SqlClient.SqlParameter("@MailAttachmentSizeLimit", Setting.MailAttachmentSizeLimit)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            _DataBaseHelper.RunScalar(ConnectionString, _Parameters);
        }
        #endregion
        
        #region 查询所有相关信息
        /// <summary>
        /// Returns the settings rows for Setting.EndUserID; the other Setting fields are ignored.
        /// </summary>
        public System.Data.DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Setting_Select.ToString();
                    
            System.Data.SqlClient.SqlParameter[] _Parameters = new System.Data.SqlClient.SqlParameter[]{
                new System.Data.SqlClient.SqlParameter("@EndUserID",  Setting.EndUserID)
            };
            
            DataBaseHelper _DataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return _DataBaseHelper.Run(ConnectionString, _Parameters);
        }
        #endregion

        
    }
}
