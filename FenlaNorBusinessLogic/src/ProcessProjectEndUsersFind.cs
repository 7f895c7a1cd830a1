/*
 * Fetches the end users for the given Project through the project access's EndUserGets. The rows
 * come back as a DataSet along with a found flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectEndUsersFind:IBusinessLogic
    {
        public Project Project { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessProjectEndUsersFind()
        {
        }

        public void Invoke()
        {
            ProjectAccess projectAccess = new ProjectAccess();
            projectAccess.Project = Project;
            ResultSet = projectAccess.EndUserGets();
            if (ResultSet != null)
            {
              // False on a null DataSet or an empty first table.
              IsFound=ResultSet.Tables[0].Rows.Count!=0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
