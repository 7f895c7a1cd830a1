/*
 * Stores, lists, reads and deletes comments on work logs through named stored procedures. Values
 * come from WorkLogOpinion, and Update also reads WorkLog, so Update needs both properties set
 * while the other methods need only WorkLogOpinion. Each method sets the inherited
 * StoredProcedureName, builds a DataBaseHelper from it and runs it with the inherited
 * ConnectionString.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 日志点评的数据库访问类
    /// </summary>
    public class WorkLogOpinionAccess : DataAccessBase
    {
        /// <summary>
        /// 获取或设置工作日志详细内容。
        /// </summary>
        public WorkLogOpinion WorkLogOpinion
        {
            get;
            set;
        }

        /// <summary>
        /// Read only by Update, for its CanModify flag. If it is null, Update throws before
        /// reaching the database.
        /// </summary>
        public WorkLog WorkLog
        {
            get;
            set;
        }

        /// <summary>
        /// 创建类的默认实例。
        /// </summary>
        public WorkLogOpinionAccess()
        {
        }

        /// <summary>
        /// 点评日志。
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.WorkLogOpinion_Update.ToString();

            // Combines two sources: six values from the opinion and @LogCanModify from the parent
            // WorkLog. The trailing comma in the initializer is legal and adds no element.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@WorkLogOpinionID", WorkLogOpinion.WorkLogOpinionID),
                new SqlParameter("@WorkLogID", WorkLogOpinion.WorkLogID),
                new SqlParameter("@OpinionContent", WorkLogOpinion.OpinionContent),
                new SqlParameter("@Creator", WorkLogOpinion.Creator),
                new SqlParameter("@CreateTime", WorkLogOpinion.CreateTime),
                new SqlParameter("@ModifyTime", WorkLogOpinion.ModifyTime),
                new SqlParameter("@LogCanModify", WorkLog.CanModify),
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is discarded.
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns></returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.WorkLogOpinions_Select.ToString();
            // Lists by WorkLogID; the opinion's own ID is not sent.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@WorkLogID",WorkLogOpinion.WorkLogID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns></returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.WorkLogOpinion_Select.ToString();
            // Looks up by WorkLogOpinionID alone.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@WorkLogOpinionID",WorkLogOpinion.WorkLogOpinionID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 删除一条或多条记录，多条记录间用英文半角逗号进行分隔。
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.WorkLogOpinion_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@WorkLogOpinionID",WorkLogOpinion.WorkLogOpinionID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike the Delete methods of the other access classes, this one passes the
            // connection string and parameters directly to RunScalar.
            dbHelper.RunScalar(ConnectionString, parameters);
        }
    }
}
