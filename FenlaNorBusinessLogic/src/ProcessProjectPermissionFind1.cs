/*
 * Checks a project permission for the current user by passing Project and CurrentUserID to
 * ProjectAccess.GetPermission1, then turns the returned count into IsFound.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询指定项目权限
    public class ProcessProjectPermissionFind1 : IBusinessLogic
    {
        public Project Project
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }

        public string CurrentUserID
        {
            get;
            set;
        }

        public void Invoke()
        {
            ProjectAccess pa = new ProjectAccess();
            pa.Project = this.Project;
            pa.CurrentUserID = this.CurrentUserID;
            
            this.ResultSet = pa.GetPermission1();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    // IsFound follows the TotalRecord value in the first row, not the number of
                    // rows: a single row with TotalRecord 0 gives false, and one with 2 gives
                    // true. A DBNull or non-numeric value makes int.Parse throw.
                    int totalRecord = int.Parse(ResultSet.Tables[0].Rows[0]["TotalRecord"].ToString());

                    IsFound = totalRecord > 0 ? true : false;
                }
                else
                    this.IsFound = false;
            }
            else
                this.IsFound = false;
        }
    }
}
