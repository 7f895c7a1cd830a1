/*
 * Stores and looks up attachment file types through named stored procedures, reading every input
 * from the FileType property. Each method writes the inherited StoredProcedureName and builds a
 * DataBaseHelper from it. Get, Gets and GetByName return the helper's DataSet; Update and Delete
 * return nothing. Gets is the only method that needs no FileType, because it sends no parameters.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 附件类型的数据库访问类。
    /// </summary>
    public class FileTypeAccess : DataAccessBase
    {
        /// <summary>
        /// Must be assigned before every method except Gets, since the others dereference it.
        /// </summary>
        public FileType FileType
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FileTypeAccess()
        {
        }

        /// <summary>
        /// 修改数据。
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.FileType_Update.ToString();

            // Seven values: the key, the extension and five data values. Each database type is
            // inferred from its value's runtime type.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@FileTypeID", FileType.FileTypeID),
                new SqlParameter("@FileExtension", FileType.FileExtension),
                new SqlParameter("@DataValue1", FileType.DataValue1),
                new SqlParameter("@DataValue2", FileType.DataValue2),
                new SqlParameter("@DataValue3", FileType.DataValue3),
                new SqlParameter("@DataValue4", FileType.DataValue4),
                new SqlParameter("@DataValue5", FileType.DataValue5)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is ignored.
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.FileType_Select.ToString();

            // Looks up by FileTypeID alone.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@FileTypeID", FileType.FileTypeID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns>返回数据集。</returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.FileTypes_Select.ToString();

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Uses the overload without parameters, so no filter is sent and FileType is not read.
            return dbHelper.Run(ConnectionString);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet GetByName()
        {
            StoredProcedureName = StoredProcedure.Name.FileType_Select_byName.ToString();

            // Despite the method name, the key sent is FileExtension.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@FileExtension", FileType.FileExtension)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 删除一条或多条记录，多条记录间用英文半角逗号进行分隔。
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.FileType_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@FileTypeID",FileType.FileTypeID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Here the parameters go through the helper's Parameters property, and Run gets no
            // connection string argument, unlike the reads above.
            dbHelper.Parameters = parameters;
            dbHelper.Run();
        }
    }
}
