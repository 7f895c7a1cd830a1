/*
 * Fetches the adjustment rows for the caller's Project by calling the project data-access object's
 * AdjustGets and keeps the DataSet in ResultSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProjectAdjustsFind : IBusinessLogic
    {
        public Project Project { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessProjectAdjustsFind()
        {
        }

        public void Invoke()
        {
            ProjectAccess da = new ProjectAccess();

            da.Project = this.Project;

            this.ResultSet = da.AdjustGets();

            // IsFound is true only when the DataSet exists and its first table holds at least one
            // row; Project itself is not changed.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
