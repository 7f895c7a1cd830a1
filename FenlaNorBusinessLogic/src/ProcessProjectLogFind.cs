/*
 * Loads one project log through ProjectLogAccess.Get, using the ProjectLog property as the key. On
 * a match it copies the first row back into that same object, so the caller reads the filled
 * ProjectLog after Invoke.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessProjectLogFind : IBusinessLogic {
        public ProjectLog ProjectLog {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }

        public ProcessProjectLogFind() {
        }

        public void Invoke() {
           ProjectLogAccess projectLogAccess = new ProjectLogAccess();
            projectLogAccess.ProjectLog = this.ProjectLog;

            this.ResultSet = projectLogAccess.Get();

            // Null and empty results both set IsFound false and leave ProjectLog as it was.
            // ProjectLog must be non-null whenever a row is found.
            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    IsFound = true;
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    this.ProjectLog.ProjectLogID = dr["ProjectLogID"].ToString();
                    this.ProjectLog.ProjectID = dr["ProjectID"].ToString();
                    this.ProjectLog.LogTitle = dr["LogTitle"].ToString();
                    this.ProjectLog.LogContent = dr["LogContent"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns, not from columns named Creator or Modifier.
                    this.ProjectLog.Creator = dr["CreatorName"].ToString();
                    this.ProjectLog.CreateTime =DateTime.Parse(dr["CreateTime"].ToString());
                    this.ProjectLog.Modifier = dr["ModifierName"].ToString();
                    this.ProjectLog.ModifyTime =DateTime.Parse( dr["ModifyTime"].ToString());
                } else {
                    IsFound = false;
                }
            } else {
                IsFound = false;
            }

            
        }
    }
}
