/*
 * Fetches one role through RoleAccess.Get and copies the first row of the first table onto the
 * caller's Role, setting IsFound to say whether a row existed. Role must be set before Invoke,
 * because it is both passed to the lookup and receives the values.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessRoleFind : IBusinessLogic
    {
        public Role Role { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessRoleFind()
        {
        }
        public void Invoke()
        {
            RoleAccess RoleAccess = new RoleAccess();
            RoleAccess.Role = this.Role;
            this.ResultSet = RoleAccess.Get();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow Row = ResultSet.Tables[0].Rows[0];

                    Role.RoleID = Row["RoleID"].ToString();
                    Role.RoleName1 = Row["RoleName1"].ToString();
                    Role.RoleName2 = Row["RoleName2"].ToString();
                    Role.RoleName3 = Row["RoleName3"].ToString();
                    Role.RoleName4 = Row["RoleName4"].ToString();
                    Role.RoleName5 = Row["RoleName5"].ToString();
                    // Sequence goes through int.Parse and SystemPreset through bool.Parse on the
                    // column's string form. A Boolean column prints as True or False and parses,
                    // while text such as 0 or 1 makes bool.Parse throw.
                    Role.Sequence = int.Parse(Row["Sequence"].ToString());
                    Role.SystemPreset = bool.Parse(Row["SystemPreset"].ToString());
                    Role.RoleType = Row["RoleType"].ToString();
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
