/*
 * Looks up one file type, preferring FileTypeID and falling back to FileExtension. On a match it
 * copies the first result row back into the caller's FileType object and sets IsFound.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFileTypeFind : IBusinessLogic
    {
        /// <summary>
        /// 文件类型
        /// </summary>
        public FileType FileType { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        public void Invoke()
        {
            FileTypeAccess dalFileType = new FileTypeAccess();
            dalFileType.FileType = FileType;

            // FileType must be set before Invoke, and an ID takes precedence even when an
            // extension is also given. If both are empty no query runs, and ResultSet keeps its
            // earlier value, which is null on a new instance.
            if (!string.IsNullOrEmpty(FileType.FileTypeID))//根据ID号查询
            {
                ResultSet = dalFileType.Get();
            }
            else if (!string.IsNullOrEmpty(FileType.FileExtension))//根据文件类型查询
            {
                ResultSet = dalFileType.GetByName();
            }

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];

                    // The row overwrites the input fields in place, so the object passed in now
                    // holds the stored values; rows beyond the first are ignored.
                    FileType.FileTypeID = dr["FileTypeID"].ToString();
                    FileType.FileExtension = dr["FileExtension"].ToString();
                    FileType.DataValue1 = dr["DataValue1"].ToString();
                    FileType.DataValue2 = dr["DataValue2"].ToString();
                    FileType.DataValue3 = dr["DataValue3"].ToString();
                    FileType.DataValue4 = dr["DataValue4"].ToString();
                    FileType.DataValue5 = dr["DataValue5"].ToString();

                    return;
                }
                else
                {
                    IsFound = false;
                    return;
                }
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
