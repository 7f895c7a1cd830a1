/*
 * Lists work steps matching the WorkStep filter through WorkStepAccess.Gets and stores the DataSet
 * in ResultSet.
 */
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    public class ProcessWorkStepsFind : IBusinessLogic{
        public WorkStep WorkStep {
            get;
            set;
        }

        public DataSet ResultSet {
            get;
            set;
        }

        public bool IsFound {
            get;
            set;
        }

        public ProcessWorkStepsFind() {
        }

        public void Invoke() {
            WorkStepAccess workStepAccess = new WorkStepAccess();

            workStepAccess.WorkStep = this.WorkStep;
            
            this.ResultSet = workStepAccess.Gets();

            // IsFound is true only when a DataSet came back and its first table has at least one
            // row. A null result or an empty table gives false, and the rows stay in ResultSet for
            // the caller.
            if (ResultSet != null) {

                if (ResultSet.Tables[0].Rows.Count != 0) {
                    this.IsFound = true;
                } else {
                    IsFound = false;
                }

            } else {
                IsFound = false;
            }
        }
    }
}
