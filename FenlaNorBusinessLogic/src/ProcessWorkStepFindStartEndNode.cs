/*
 * Asks WorkStepAccess.GetStartEnd for the WorkStep set before Invoke, then copies iStart and iEnd
 * from the first row into the matching properties and sets IsFound.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// The first and last StepOrder of a work item's steps.
    /// </summary>
    public class ProcessWorkStepFindStartEndNode : IBusinessLogic
    {
        public WorkStep WorkStep { get; set; }
        public bool IsFound { get; set; }
        public int iStart { get; set; }
        public int iEnd { get; set; }

        public ProcessWorkStepFindStartEndNode()
        {
        }

        public void Invoke()
        {
            WorkStepAccess da = new WorkStepAccess();
            da.WorkStep = this.WorkStep;
            DataSet ds = da.GetStartEnd();

            // A row whose iEnd is DBNull counts as not found, so the values are parsed only when
            // iEnd has one. When nothing is found, iStart and iEnd keep their previous values.
            if (ds != null && ds.Tables[0].Rows.Count != 0 && ds.Tables[0].Rows[0]["iEnd"] != DBNull.Value)
            {
                this.IsFound = true;
                this.iStart = Int32.Parse(ds.Tables[0].Rows[0]["iStart"].ToString());
                this.iEnd = Int32.Parse(ds.Tables[0].Rows[0]["iEnd"].ToString());
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
