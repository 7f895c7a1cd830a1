/*
 * Drives the salary standard stored procedures: reads, a full-row update, delete, reset and an
 * audit status change. Each method takes its values from the SalaryStandard property, and Gets
 * also reads Staff, so these must be assigned first. Reads return the DataSet from
 * DataBaseHelper.Run. Update and UpdateStatus go through RunScalar and keep nothing it returns.
 * Delete and Reset set the helper's Parameters and call the parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalaryStandardAccess:DataAccessBase
    {
        /// <summary>
        /// Source of every parameter except EmployeeStatus. Every method dereferences it, so a null
        /// value throws before any call is made.
        /// </summary>
        public SalaryStandard SalaryStandard { get; set; }
        /// <summary>
        /// Read only by Gets, for its EmployeeStatus filter. Every other method ignores it.
        /// </summary>
        public Staff          Staff { get; set; }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandards_Select.ToString();

            // Filters by staff member and by employment status. If Staff is null this throws, even
            // when SalaryStandard is set.
            SqlParameter[] spm = { new SqlParameter("@StaffID", SalaryStandard.StaffID),
                                   new SqlParameter("@EmployeeStatus", Staff.EmployeeStatus)};

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet Get() 
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_Select.ToString();

            // Selects a single standard by its own ID, unlike GetbyStaffID, which keys on StaffID.
            SqlParameter[] spm = { new SqlParameter("@SalaryStandardID", SalaryStandard.SalaryStandardID) };
           
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet GetbyStaffID() 
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_Select_byStaffID.ToString();

            // Sends the same StaffID as Gets, but without the EmployeeStatus filter and through a
            // different procedure, so Staff need not be set.
            SqlParameter[] spm = { new SqlParameter("@StaffID", SalaryStandard.StaffID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_Update.ToString();

            // Sends the full row: 25 SI values, 25 CI values, and the creator and audit fields,
            // all bound by name. Adding an item means adding the entity property, an entry here
            // and a matching parameter in the procedure.
            SqlParameter[] spm = { 
                                   new SqlParameter("@SalaryStandardID", SalaryStandard.SalaryStandardID),
                                   new SqlParameter("@StaffID", SalaryStandard.StaffID),
                                   new SqlParameter("@SI01", SalaryStandard.SI01),
                                   new SqlParameter("@SI02", SalaryStandard.SI02),
                                   new SqlParameter("@SI03", SalaryStandard.SI03),
                                   new SqlParameter("@SI04", SalaryStandard.SI04),
                                   new SqlParameter("@SI05", SalaryStandard.SI05),
                                   new SqlParameter("@SI06", SalaryStandard.SI06),
                                   new SqlParameter("@SI07", SalaryStandard.SI07),
                                   new SqlParameter("@SI08", SalaryStandard.SI08),
                                   new SqlParameter("@SI09", SalaryStandard.SI09),
                                   new SqlParameter("@SI10", SalaryStandard.SI10),
                                   new SqlParameter("@SI11", SalaryStandard.SI11),
                                   new SqlParameter("@SI12", SalaryStandard.SI12),
                                   new SqlParameter("@SI13", SalaryStandard.SI13),
                                   new SqlParameter("@SI14", SalaryStandard.SI14),
                                   new SqlParameter("@SI15", SalaryStandard.SI15),
                                   new SqlParameter("@SI16", SalaryStandard.SI16),
                                   new SqlParameter("@SI17", SalaryStandard.SI17),
                                   new SqlParameter("@SI18", SalaryStandard.SI18),
                                   new SqlParameter("@SI19", SalaryStandard.SI19),
                                   new SqlParameter("@SI20", SalaryStandard.SI20),
                                   new SqlParameter("@SI21", SalaryStandard.SI21),
                                   new SqlParameter("@SI22", SalaryStandard.SI22),
                                   new SqlParameter("@SI23", SalaryStandard.SI23),
                                   new SqlParameter("@SI24", SalaryStandard.SI24),
                                   new SqlParameter("@SI25", SalaryStandard.SI25),
                                   new SqlParameter("@CI01", SalaryStandard.CI01),
                                   new SqlParameter("@CI02", SalaryStandard.CI02),
                                   new SqlParameter("@CI03", SalaryStandard.CI03),
                                   new SqlParameter("@CI04", SalaryStandard.CI04),
                                   new SqlParameter("@CI05", SalaryStandard.CI05),
                                   new SqlParameter("@CI06", SalaryStandard.CI06),
                                   new SqlParameter("@CI07", SalaryStandard.CI07),
                                   new SqlParameter("@CI08", SalaryStandard.CI08),
                                   new SqlParameter("@CI09", SalaryStandard.CI09),
                                   new SqlParameter("@CI10", SalaryStandard.CI10),
                                   new SqlParameter("@CI11", SalaryStandard.CI11),
                                   new SqlParameter("@CI12", SalaryStandard.CI12),
                                   new SqlParameter("@CI13", SalaryStandard.CI13),
                                   new SqlParameter("@CI14", SalaryStandard.CI14),
                                   new SqlParameter("@CI15", SalaryStandard.CI15),
                                   new SqlParameter("@CI16", SalaryStandard.CI16),
                                   new SqlParameter("@CI17", SalaryStandard.CI17),
                                   new SqlParameter("@CI18", SalaryStandard.CI18),
                                   new SqlParameter("@CI19", SalaryStandard.CI19),
                                   new SqlParameter("@CI20", SalaryStandard.CI20),
                                   new SqlParameter("@CI21", SalaryStandard.CI21),
                                   new SqlParameter("@CI22", SalaryStandard.CI22),
                                   new SqlParameter("@CI23", SalaryStandard.CI23),
                                   new SqlParameter("@CI24", SalaryStandard.CI24),
                                   new SqlParameter("@CI25", SalaryStandard.CI25),
                                   new SqlParameter("@Creator", SalaryStandard.Creator),
                                   new SqlParameter("@CreateTime", SalaryStandard.CreateTime),
                                   new SqlParameter("@Audit", SalaryStandard.Audit),
                                   new SqlParameter("@AuditTime", SalaryStandard.AuditTime)
            };
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // AuditStatus is not among the parameters sent by Update, and the value RunScalar
            // returns is discarded.
            db.RunScalar(ConnectionString, spm);
        }

        public void Delete() 
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_Delete.ToString();

            SqlParameter[] spm = { new SqlParameter("@SalaryStandardID", SalaryStandard.SalaryStandardID) };
            
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // Parameters are attached to the helper instead of being passed to Run. No connection
            // string from this class is given, so the connection is chosen inside DataBaseHelper.
            db.Parameters = spm;
            db.Run();
        }

        public void Reset() 
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_Reset.ToString();

            // Same single-ID parameter as Delete, but it targets the reset procedure. What a reset
            // changes is decided by that procedure.
            SqlParameter[] spm = { new SqlParameter("@SalaryStandardID", SalaryStandard.SalaryStandardID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            db.Parameters = spm;
            db.Run();
        }

        public void UpdateStatus()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryStandard_UpdateStatus.ToString();

            // Sends only the ID, the new AuditStatus, the auditor and the audit time. The caller
            // needs to fill just these four fields for this call.
            SqlParameter[] spm = { new SqlParameter("@SalaryStandardID", SalaryStandard.SalaryStandardID), 
                                   new SqlParameter("@AuditStatus",      SalaryStandard.AuditStatus),
                                   new SqlParameter("@Audit",         SalaryStandard.Audit), 
                                   new SqlParameter("@AuditTime",      SalaryStandard.AuditTime)};
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is discarded, and the method returns nothing.
            db.RunScalar(ConnectionString, spm);
            
        }
     }
}
