/*
 * Loads notices for viewing by passing the Notice and the CurrentUserID string to
 * NoticeAccess.Gets2, which is a separate method from the Gets that ProcessNoticesFind calls. The
 * result is kept in ResultSet for the caller.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessNoticesView : IBusinessLogic{
        public Notice Notice {
            get;
            set;
        }
        public String CurrentUserID {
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

        public ProcessNoticesView() {
        }

        public void Invoke() {
           NoticeAccess noticeAccess = new NoticeAccess();
            noticeAccess.Notice = this.Notice;
            noticeAccess.CurrentUserID = this.CurrentUserID;

            this.ResultSet = noticeAccess.Gets2();

            // A null DataSet or an empty first table leaves IsFound false.
            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
