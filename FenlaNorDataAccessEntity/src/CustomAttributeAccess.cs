/*
 * Reads and updates attribute configuration rows through named stored procedures, taking every
 * value from the CustomAttribute property. Each method sets the inherited StoredProcedureName,
 * passes it to a new DataBaseHelper and runs that helper with the inherited ConnectionString. The
 * three readers differ only in the key they send (ModuleID, ID or SystemCode), and each returns
 * the helper's DataSet.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 属性字典配置的数据库访问类。
    /// </summary>
    public class CustomAttributeAccess : DataAccessBase
    {
        /// <summary>
        /// Must be set before any call, because each method dereferences it to build its
        /// parameters.
        /// </summary>
        public CustomAttribute CustomAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// 创建类的默认实例。
        /// </summary>
        public CustomAttributeAccess()
        {
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.CustomAttribute_Select.ToString();

            // Filters on ModuleID only; ID and SystemCode are not sent.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ModuleID", CustomAttribute.ModuleID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet GetByID()
        {
            StoredProcedureName = StoredProcedure.Name.CustomAttribute_Select_byID.ToString();

            // Filters on the row's ID only, unlike Get, which filters on the module.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ID", CustomAttribute.ID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 根据模块编号获取
        /// </summary>
        /// <returns></returns>
        public DataSet GetByCode()
        {
            StoredProcedureName = StoredProcedure.Name.CustomAttribute_Select_byCode.ToString();
            // Filters on SystemCode only.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@SystemCode",CustomAttribute.SystemCode)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 修改一条记录
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.CustomAttribute_Update.ToString();

            // Sends ID, the five data values and IsEnable. ModuleID and SystemCode are not part of
            // the update.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ID",CustomAttribute.ID),
                new SqlParameter("@DataValue1",CustomAttribute.DataValue1),
                new SqlParameter("@DataValue2",CustomAttribute.DataValue2),
                new SqlParameter("@DataValue3",CustomAttribute.DataValue3),
                new SqlParameter("@DataValue4",CustomAttribute.DataValue4),
                new SqlParameter("@DataValue5",CustomAttribute.DataValue5),
                new SqlParameter("@IsEnable",CustomAttribute.IsEnable)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is discarded, so the caller gets nothing back from the update.
            dbHelper.RunScalar(ConnectionString, parameters);
        }
    }
}
