/*
 * Invoke chooses the WorkFlowAccess query by whether WorkFlow.WorkFlowID is null or empty, stores
 * the DataSet in ResultSet, and sets IsWorkFlowFound from the first table. Only the lookup by ID
 * copies the first row back onto WorkFlow. The lookup by form leaves its rows in ResultSet for the
 * caller.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Finds a workflow by its ID (filling WorkFlow), or, when no ID is set, the workflows that use
    /// WorkFlow.FormID.
    /// </summary>
    public class ProcessWorkFlowFind : IBusinessLogic
    {
        public WorkFlow WorkFlow { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsWorkFlowFound { get; set; }
        /// <summary>
        /// The form group of the found workflow's form.
        /// </summary>
        public string FormGroupID { get; set; }

        public ProcessWorkFlowFind()
        {
        }

        public void Invoke()
        {
            WorkFlowAccess da = new WorkFlowAccess();
            da.WorkFlow = this.WorkFlow;

            // WorkFlow is dereferenced here before any query runs, so it must be non-null when
            // Invoke is called.
            if (String.IsNullOrEmpty(this.WorkFlow.WorkFlowID))
            {
                this.ResultSet = da.GetByFormID();
            }
            else
            {
                this.ResultSet = da.GetByID();
            }

            if (this.ResultSet != null && this.ResultSet.Tables[0].Rows.Count != 0)
            {
                this.IsWorkFlowFound = true;
                // This repeats the ID test above, so fields are copied only after the
                // single-workflow lookup by ID.
                if (!String.IsNullOrEmpty(this.WorkFlow.WorkFlowID))
                {
                    DataRow dr = this.ResultSet.Tables[0].Rows[0];
                    this.WorkFlow.WorkFlowName = dr["WorkFlowName"].ToString();
                    this.WorkFlow.WorkFlowGroupID = dr["WorkFlowGroupID"].ToString();
                    this.WorkFlow.WorkFlowType = Int32.Parse(dr["WorkFlowType"].ToString());
                    this.WorkFlow.FormID = dr["FormID"].ToString();
                    this.WorkFlow.WorkFlowStatus = Int32.Parse(dr["WorkFlowStatus"].ToString());
                    this.WorkFlow.WorkFlowContent = dr["WorkFlowContent"].ToString();
                    // FormGroupID is filled only when the result has that column. Otherwise the
                    // property keeps its previous value, which is null on a new instance.
                    if (dr.Table.Columns.Contains("FormGroupID"))
                    {
                        this.FormGroupID = dr["FormGroupID"].ToString();
                    }
                    this.WorkFlow.Creator = dr["Creator"].ToString();
                    // CreateTime and ModifyTime are parsed only when they are not DBNull, while
                    // WorkFlowType and WorkFlowStatus are parsed without that check.
                    if (dr["CreateTime"] != DBNull.Value)
                    {
                        this.WorkFlow.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    }
                    this.WorkFlow.Modifier = dr["Modifier"].ToString();
                    if (dr["ModifyTime"] != DBNull.Value)
                    {
                        this.WorkFlow.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                    }
                }
            }
            else
            {
                this.IsWorkFlowFound = false;
            }
        }
    }
}
