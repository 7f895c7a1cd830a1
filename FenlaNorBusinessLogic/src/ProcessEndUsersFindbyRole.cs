/*
 * Fetches end users for a role by passing both EndUser and Role to EndUserAccess.GetByRole, and
 * keeps the returned DataSet in ResultSet for the caller to read rows from.
 */
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessEndUsersFindbyRole : IBusinessLogic {
        public EndUser EndUser {
            get;
            set;
        }
        public Role Role {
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

        public ProcessEndUsersFindbyRole() {
        }

        public void Invoke() {
            EndUserAccess endUserAccess = new EndUserAccess();
            endUserAccess.EndUser = this.EndUser;
            endUserAccess.Role = this.Role;

            this.ResultSet = endUserAccess.GetByRole();

            // A null DataSet and an empty first table both leave IsFound false. Any row in the
            // first table makes it true.
            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }

    }
}
