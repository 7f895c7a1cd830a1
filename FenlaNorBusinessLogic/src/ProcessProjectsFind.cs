/*
 * Searches projects. Invoke passes Project and CurrentUserID to ProjectAccess, runs Gets, keeps
 * the DataSet in ResultSet and sets IsFound when the first table has rows. A null DataSet or an
 * empty table gives false, and no row is copied into Project.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectsFind : IBusinessLogic
    {
        public FenlaNor.Common.Project Project { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }
        public string CurrentUserID { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ProjectAccess access = new DataAccess.Entity.ProjectAccess();
            access.Project = this.Project;
            access.CurrentUserID = CurrentUserID;
            ResultSet = access.Gets();

            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
