/*
 * Searches staff by passing the Staff filter, a StartTime to EndTime range and the integer
 * Timestamp to StaffAccess.Gets. The returned DataSet is kept in ResultSet.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessStaffsFind : IBusinessLogic {
        public Staff Staff {
            get;
            set;
        }
        public DateTime StartTime {
            get;
            set;
        }
        public DateTime EndTime {
            get;
            set;
        }
        public int Timestamp {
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

        public ProcessStaffsFind() {
        }

        public void Invoke() {
            StaffAccess staffAccess = new StaffAccess();

            staffAccess.Staff = this.Staff;
            // Unset DateTime properties stay at DateTime.MinValue and are still passed on, as is a
            // Timestamp of 0.
            staffAccess.StartTime = this.StartTime;
            staffAccess.EndTime = this.EndTime;
            staffAccess.Timestamp = this.Timestamp;

            ResultSet = staffAccess.Gets();

            // IsFound is false for a null DataSet or an empty first table, and true otherwise.
            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
