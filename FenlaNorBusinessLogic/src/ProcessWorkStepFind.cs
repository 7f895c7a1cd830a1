/*
 * Loads one work step and fills it in place. Invoke passes WorkStep to WorkStepAccess and stores
 * the DataSet from Get in ResultSet. When the first table has a row, it copies that row back into
 * the same WorkStep. IsFound is false for a null DataSet or an empty first table.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkStepFind : IBusinessLogic
    {
        public FenlaNor.Common.WorkStep WorkStep { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.WorkStepAccess access = new FenlaNor.DataAccess.Entity.WorkStepAccess();
            access.WorkStep = this.WorkStep;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    // Only the first row is used; any others stay in ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];
                    WorkStep.WorkStepID = row["WorkStepID"].ToString();
                    WorkStep.WorkID = row["WorkID"].ToString();
                    WorkStep.StepID = row["StepID"].ToString();
                    // StepOrder and StepStatus go through int.Parse, so a DBNull in either becomes
                    // an empty string and throws FormatException.
                    WorkStep.StepOrder = int.Parse(row["StepOrder"].ToString());
                    WorkStep.StepName = row["StepName"].ToString();
                    WorkStep.StepStatus = int.Parse(row["StepStatus"].ToString());
                    // StartTime is parsed unconditionally, so a DBNull there throws; EndTime is
                    // only parsed when the column holds a value.
                    WorkStep.StartTime = DateTime.Parse(row["StartTime"].ToString());
                    // When EndTime is DBNull, the property keeps whatever value the WorkStep
                    // object already held.
                    if (!row.IsNull("EndTime"))
                    {
                        WorkStep.EndTime = DateTime.Parse(row["EndTime"].ToString());
                    }
                    WorkStep.Responsible = row["Responsible"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
