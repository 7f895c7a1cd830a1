/*
 * Reads a permission table. PermissionTableAccess.Get receives the caller's PermissionTable, and
 * the first returned row is written back into that same object, filling its ID and ten integer
 * right fields. IsFound tells the caller whether the object now holds fresh values.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询权限表
    public class ProcessPermissionTableFind:IBusinessLogic
    {
        public PermissionTable PermissionTable
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }

        public void Invoke()
        {
            PermissionTableAccess pta = new PermissionTableAccess();
            pta.PermissionTable = this.PermissionTable;

            this.ResultSet = pta.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    DataRow row = ResultSet.Tables[0].Rows[0];

                    PermissionTable.PermissionTableID = row["PermissionTableID"].ToString();
                    // Each right column goes through int.Parse on its string form, so "3" becomes
                    // 3. A DBNull or non-integer value throws FormatException, leaving the object
                    // partly updated.
                    PermissionTable.PORight = int.Parse(row["PORight"].ToString());
                    PermissionTable.DARight = int.Parse(row["DARight"].ToString());
                    PermissionTable.WFRight = int.Parse(row["WFRight"].ToString());
                    PermissionTable.AVRight = int.Parse(row["AVRight"].ToString());
                    PermissionTable.AVRight2 = int.Parse(row["AVRight2"].ToString());
                    PermissionTable.HRRight = int.Parse(row["HRRight"].ToString());
                    PermissionTable.CRRight = int.Parse(row["CRRight"].ToString());
                    PermissionTable.CRRight2 = int.Parse(row["CRRight2"].ToString());
                    PermissionTable.ADRight = int.Parse(row["ADRight"].ToString());
                    PermissionTable.RPRight = int.Parse(row["RPRight"].ToString());
                }
                else
                    this.IsFound = false;
            }
            else
            {
                // With no DataSet, or with no rows, PermissionTable keeps the values the caller
                // passed in.
                this.IsFound = false;
            }
        }
    }
}
