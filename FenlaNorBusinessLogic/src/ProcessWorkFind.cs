/*
 * Loads one work item: Invoke passes the caller's Work to WorkAccess.Get. When the first table has
 * a row, it copies that row's columns back onto the same Work object and sets IsFound. Work
 * therefore acts both as the query key and as the target of the copied values.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkFind : IBusinessLogic
    {
        public Work Work { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessWorkFind()
        {
        }

        public void Invoke()
        {
            WorkAccess da = new WorkAccess();
            da.Work = this.Work;
            this.ResultSet = da.Get();

            if (this.ResultSet != null && this.ResultSet.Tables[0].Rows.Count != 0)
            {
                this.IsFound = true;
                // Only the first row is read; any further rows stay in ResultSet and are not used
                // here.
                DataRow dr = this.ResultSet.Tables[0].Rows[0];
                this.Work.WorkNo = dr["WorkNo"].ToString();
                this.Work.WorkFlowID = dr["WorkFlowID"].ToString();
                this.Work.FormID = dr["FormID"].ToString();
                // Int32.Parse works on the column text, so a DBNull FormVersion or WorkStatus
                // (which becomes an empty string) or a non-integer value throws a FormatException.
                this.Work.FormVersion = Int32.Parse(dr["FormVersion"].ToString());
                this.Work.WorkContent = dr["WorkContent"].ToString();
                this.Work.WorkStatus = Int32.Parse(dr["WorkStatus"].ToString());
                // WorkEdit shows this as the sponsor: the name; the id stays in the ResultSet's Creator.
                this.Work.Creator = dr["CreatorName"].ToString();
                this.Work.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                this.Work.Modifier = dr["Modifier"].ToString();
                // ModifyTime is copied only when the column is not DBNull; otherwise
                // Work.ModifyTime keeps whatever value it had before Invoke.
                if (dr["ModifyTime"] != DBNull.Value)
                {
                    this.Work.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                }
                this.Work.WorkFlowContent = dr["WorkFlowContent"].ToString();
                this.Work.WorkFLowType = Int32.Parse(dr["WorkFLowType"].ToString());
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
