/*
 * Merges the permissions of every row returned for a role member into one PermissionTable.
 * RoleMember goes to PermissionTableAccess.Gets, and each row's ten right columns are parsed as
 * integers and OR-ed into the matching fields, so a bit granted by any row ends up set. The caller
 * sets RoleMember, calls Invoke, then reads PermissionTable and IsFound.
 */
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessPermissionTablesFind : IBusinessLogic {
        public PermissionTable PermissionTable {
            get;
            set;
        }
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

        /// <summary>
        /// The table is created once here and is not reset in Invoke. Calling Invoke twice on the
        /// same instance therefore ORs the second result into the first.
        /// </summary>
        public ProcessPermissionTablesFind() {
            this.PermissionTable = new PermissionTable();
        }

        public void Invoke() {
            PermissionTableAccess permissionTableAccess = new PermissionTableAccess();
            permissionTableAccess.RoleMember = this.RoleMember;

            this.ResultSet = permissionTableAccess.Gets();

            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    this.IsFound = true;
                    foreach (DataRow dr in ResultSet.Tables[0].Rows) {
                        // Bitwise OR keeps every bit set by earlier rows: for example, PORight 5
                        // (binary 101) in one row and 3 (binary 011) in another give 7 (binary
                        // 111). int.Parse throws if a column does not hold whole-number text.
                        this.PermissionTable.PORight = this.PermissionTable.PORight | int.Parse(dr["PORight"].ToString());
                        this.PermissionTable.DARight = this.PermissionTable.DARight | int.Parse(dr["DARight"].ToString());
                        this.PermissionTable.WFRight = this.PermissionTable.WFRight | int.Parse(dr["WFRight"].ToString());
                        this.PermissionTable.AVRight = this.PermissionTable.AVRight | int.Parse(dr["AVRight"].ToString());
                        this.PermissionTable.AVRight2 = this.PermissionTable.AVRight2 | int.Parse(dr["AVRight2"].ToString());
                        this.PermissionTable.HRRight = this.PermissionTable.HRRight | int.Parse(dr["HRRight"].ToString());
                        this.PermissionTable.CRRight = this.PermissionTable.CRRight | int.Parse(dr["CRRight"].ToString());
                        this.PermissionTable.CRRight2 = this.PermissionTable.CRRight2 | int.Parse(dr["CRRight2"].ToString());
                        this.PermissionTable.ADRight = this.PermissionTable.ADRight | int.Parse(dr["ADRight"].ToString());
                        this.PermissionTable.RPRight = this.PermissionTable.RPRight | int.Parse(dr["RPRight"].ToString());
                    }
                } else {
                    IsFound = false;
                }
            } else {
                this.IsFound = false;
            }
        }
    }
}
