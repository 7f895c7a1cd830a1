/*
 * Loads one workflow group through WorkFlowGroupAccess.Get and copies the first row's ID, name and
 * SystemPreset flag onto the caller's WorkFlowGroup, setting IsFound to match. WorkFlowGroup must
 * be set before Invoke, since it is passed to the lookup and also receives the results.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFlowGroupFind : IBusinessLogic
    {
        public WorkFlowGroup WorkFlowGroup { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkFlowGroupFind()
        {

        }

        public void Invoke()
        {
            WorkFlowGroupAccess WorkFlowGroupAccess = new WorkFlowGroupAccess();
            WorkFlowGroupAccess.WorkFlowGroup = this.WorkFlowGroup;
            this.ResultSet = WorkFlowGroupAccess.Get();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow Row = ResultSet.Tables[0].Rows[0];
                    WorkFlowGroup.WorkFlowGroupID = Row["WorkFlowGroupID"].ToString();
                    WorkFlowGroup.WorkFlowGroupName = Row["WorkFlowGroupName"].ToString();
                    // bool.Parse accepts only True or False text, ignoring case and surrounding
                    // whitespace, so the column's string form must be one of those.
                    WorkFlowGroup.SystemPreset = bool.Parse(Row["SystemPreset"].ToString());
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
