/*
 * Checks a project together with CurrentUserID through GetPermission2, whose first row carries a
 * TotalRecord count. IsFound is true only when that count is above zero.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;


namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectPermissionFind2 : IBusinessLogic
    {
        /// <summary>
        /// 项目
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// 数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }
        /// <summary>
        /// 当前登陆用户ID
        /// </summary>
        public string CurrentUserID { get; set; }

        public void Invoke()
        {
            ProjectAccess dalProject = new ProjectAccess();
            dalProject.Project = this.Project;
            dalProject.CurrentUserID = this.CurrentUserID;

            ResultSet = dalProject.GetPermission2();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    // Found is decided by the TotalRecord value, not by the row count: a single
                    // row with TotalRecord 0 gives false. The value is parsed from its string
                    // form, so a DBNull there throws FormatException.
                    int iTotalRecord = int.Parse(ResultSet.Tables[0].Rows[0]["TotalRecord"].ToString());

                    IsFound = (iTotalRecord>0 ? true :false);
                    return;
                }
                else
                {
                    // No rows at all is treated the same as a zero count, as is a null result
                    // below.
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
