/*
 * Runs the staff stored procedures. Update writes every field of the Staff property. GetAll lists
 * staff by employment status, Gets runs a filtered search, Get loads one employee, and Delete
 * removes one. The search draws its date range and Timestamp from this class's own properties
 * rather than from Staff. Each method stores the procedure name in the inherited
 * StoredProcedureName and runs a new DataBaseHelper. All methods except Delete pass the inherited
 * ConnectionString to the helper. Staff must be assigned before any call, since every method reads
 * it.
 */
using System;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class StaffAccess:DataAccessBase
    {
        /// <summary>
        /// Provides parameter values for all methods. Only Update reads every member.
        /// </summary>
        public FenlaNor.Common.Staff Staff { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int Timestamp { get; set; }

        public StaffAccess()
        {
        }

        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.Staff_Update.ToString();

            // All 32 Staff fields are sent, from StaffID through SalarySchemeID. Each name must
            // match the procedure's parameter. A member whose value is null produces a parameter
            // that ADO.NET does not transmit.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@StaffID", this.Staff.StaffID),
                new System.Data.SqlClient.SqlParameter("@StaffCode", this.Staff.StaffCode),
                new System.Data.SqlClient.SqlParameter("@EmployeeName", this.Staff.EmployeeName),
                new System.Data.SqlClient.SqlParameter("@ForeignName", this.Staff.ForeignName),
                new System.Data.SqlClient.SqlParameter("@Gender", this.Staff.Gender),
                new System.Data.SqlClient.SqlParameter("@Hometown", this.Staff.Hometown),
                new System.Data.SqlClient.SqlParameter("@Birthday", this.Staff.Birthday),
                new System.Data.SqlClient.SqlParameter("@AccountAddress", this.Staff.AccountAddress),
                new System.Data.SqlClient.SqlParameter("@ResidentialAddress", this.Staff.ResidentialAddress),
                new System.Data.SqlClient.SqlParameter("@Education", this.Staff.Education),
                new System.Data.SqlClient.SqlParameter("@MaritalStatus", this.Staff.MaritalStatus),
                new System.Data.SqlClient.SqlParameter("@PoliticalAffiliation", this.Staff.PoliticalAffiliation),
                new System.Data.SqlClient.SqlParameter("@Title", this.Staff.Title),
                new System.Data.SqlClient.SqlParameter("@IDNumber", this.Staff.IDNumber),
                new System.Data.SqlClient.SqlParameter("@DepartmentID", this.Staff.DepartmentID),
                new System.Data.SqlClient.SqlParameter("@Position", this.Staff.Position),
                new System.Data.SqlClient.SqlParameter("@EntryDate", this.Staff.EntryDate),
                new System.Data.SqlClient.SqlParameter("@RegularizedDate", this.Staff.RegularizedDate),
                new System.Data.SqlClient.SqlParameter("@Remark", this.Staff.Remark),
                new System.Data.SqlClient.SqlParameter("@CustomValue1", this.Staff.CustomValue1),
                new System.Data.SqlClient.SqlParameter("@CustomValue2", this.Staff.CustomValue2),
                new System.Data.SqlClient.SqlParameter("@CustomValue3", this.Staff.CustomValue3),
                new System.Data.SqlClient.SqlParameter("@CustomValue4", this.Staff.CustomValue4),
                new System.Data.SqlClient.SqlParameter("@CustomValue5", this.Staff.CustomValue5),
                new System.Data.SqlClient.SqlParameter("@CustomValue6", this.Staff.CustomValue6),
                new System.Data.SqlClient.SqlParameter("@Creator", this.Staff.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.Staff.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.Staff.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.Staff.ModifyTime),
                new System.Data.SqlClient.SqlParameter("@EmployeeStatus", this.Staff.EmployeeStatus),
                new System.Data.SqlClient.SqlParameter("@DepartureDate", this.Staff.DepartureDate),
                new System.Data.SqlClient.SqlParameter("@SalarySchemeID", this.Staff.SalarySchemeID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The scalar result is dropped, so the caller learns nothing back from the update.
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public DataSet GetAll()
        {
            this.StoredProcedureName = StoredProcedure.Name.Staff_Select_All.ToString();
            // EmployeeStatus is the only filter. The rest of Staff is ignored here.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@EmployeeStatus", this.Staff.EmployeeStatus)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.Staffs_Select.ToString();
            // StartTime, EndTime and Timestamp come from this object, not from Staff, so they must
            // be set on the access class. If left unset, the two DateTimes are DateTime.MinValue.
            // That value is inferred as a SQL datetime and lies below that type's range, so it is
            // rejected when the command runs.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@EmployeeStatus", this.Staff.EmployeeStatus),
                new System.Data.SqlClient.SqlParameter("@EmployeeName", this.Staff.EmployeeName),
                new System.Data.SqlClient.SqlParameter("@DepartmentID", this.Staff.DepartmentID),
                new System.Data.SqlClient.SqlParameter("@Gender", this.Staff.Gender),
                new System.Data.SqlClient.SqlParameter("@Education", this.Staff.Education),
                new System.Data.SqlClient.SqlParameter("@PoliticalAffiliation", this.Staff.PoliticalAffiliation),
                new System.Data.SqlClient.SqlParameter("@StartTime", this.StartTime),
                new System.Data.SqlClient.SqlParameter("@EndTime", this.EndTime),
                new System.Data.SqlClient.SqlParameter("@Timestamp", this.Timestamp),
                new System.Data.SqlClient.SqlParameter("@SalarySchemeID", this.Staff.SalarySchemeID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Staff_Select.ToString();
            // The trailing comma after the single parameter is allowed in a C# array initializer
            // and adds no element.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@StaffID", this.Staff.StaffID),
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Staff_Delete.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@StaffID", this.Staff.StaffID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Parameters are assigned to the helper rather than passed with a connection string.
            // Run is then called without arguments, so this class's ConnectionString is not given
            // to the helper here.
            dbHelper.Parameters = parameters;
            // Whatever Run returns is discarded, so the caller gets no confirmation of the delete.
            dbHelper.Run();
        }
    }
}
