/*
 * Looks up one project from the caller's Project criteria and, on a hit, overwrites that same
 * Project object with the first returned row. Callers set Project, call Invoke, then check IsFound
 * before relying on the Project fields.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectFind : IBusinessLogic
    {
        public Project Project { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessProjectFind()
        {
        }

        public void Invoke()
        {
            ProjectAccess da = new ProjectAccess();

            da.Project = Project;

            this.ResultSet = da.Get();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;

                    // Only the first row is mapped; any extra rows remain in ResultSet.
                    DataRow dr = this.ResultSet.Tables[0].Rows[0];

                    Project.ProjectID = dr["ProjectID"].ToString();
                    Project.ProjectName = dr["ProjectName"].ToString();
                    Project.DepartmentID = dr["DepartmentID"].ToString();
                    Project.ProjectContent = dr["ProjectContent"].ToString();
                    Project.CoDepartments = dr["CoDepartments"].ToString();
                    Project.ProjectLeader = dr["ProjectLeader"].ToString();
                    Project.ProjectTeamMembers = dr["ProjectTeamMembers"].ToString();
                    // The dates and CompletionDegree are parsed from their text, so a null or
                    // malformed column throws after the earlier string fields have already been
                    // overwritten.
                    Project.StartDate = DateTime.Parse(dr["StartDate"].ToString());
                    Project.EndDate = DateTime.Parse(dr["EndDate"].ToString());
                    Project.CompletionDegree = Int32.Parse(dr["CompletionDegree"].ToString());
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns.
                    Project.Creator = dr["CreatorName"].ToString();
                    Project.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    Project.Modifier = dr["ModifierName"].ToString();
                    Project.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
