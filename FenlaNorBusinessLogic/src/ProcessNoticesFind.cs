/*
 * Searches notices by giving the Notice filter and the AuditStatus number to NoticeAccess.Gets,
 * then stores the returned DataSet in ResultSet. AuditStatus is 0 if it is never set.
 */
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessNoticesFind : IBusinessLogic {
        public Notice Notice {
            get;
            set;
        }
        public int AuditStatus {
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

        public ProcessNoticesFind() {
        }

        public void Invoke() {
            NoticeAccess noticeAccess = new NoticeAccess();

            noticeAccess.Notice = this.Notice;
            noticeAccess.AuditStatus = this.AuditStatus;

            this.ResultSet = noticeAccess.Gets();

            // IsFound is true only when a DataSet came back and its first table holds at least one
            // row. A null result and an empty table both give false.
            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
