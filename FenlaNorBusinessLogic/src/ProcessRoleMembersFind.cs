/*
 * Lists role members matching the RoleMember filter through RoleMemberAccess.Gets and keeps the
 * DataSet in ResultSet for the caller. The rows are not copied into any object.
 */
using System.Data;

using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessRoleMembersFind : IBusinessLogic{
        public RoleMember RoleMember {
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

        public ProcessRoleMembersFind() {
        }

        public void Invoke() {
            RoleMemberAccess roleMemberAccess = new RoleMemberAccess();
            roleMemberAccess.RoleMember = this.RoleMember;

            this.ResultSet = roleMemberAccess.Gets();

            // IsFound ends false for a null DataSet or an empty first table, and true otherwise.
            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
