/*
 * Reads and writes office supplies registration rows through stored procedures. Update, Gets and
 * Get take their values from the OfficeSuppliesRegistration property, so it must be set first.
 * Gets also sends the separate Keyword property, and GetRecent needs neither property. Update goes
 * through RunScalar and drops its result, while the read methods return the DataSet from
 * DataBaseHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class OfficeSuppliesRegistrationAccess:DataAccessBase
    {
        public OfficeSuppliesRegistration OfficeSuppliesRegistration { get; set; }
        public String Keyword { get; set; }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSuppliesRegistration_Update.ToString();

            // All ten fields are sent, including the creator and modifier fields and their times.
            // Any field the caller has not filled goes to the procedure with whatever default the
            // entity holds.
            SqlParameter[] spm = { new SqlParameter("@OfficeSuppliesRegistrationID", OfficeSuppliesRegistration.OfficeSuppliesRegistrationID),
                                   new SqlParameter("@OfficeSuppliesID", OfficeSuppliesRegistration.OfficeSuppliesID),
                                   new SqlParameter("@RegistrationType", OfficeSuppliesRegistration.RegistrationType),
                                   new SqlParameter("@Applicant", OfficeSuppliesRegistration.Applicant),
                                   new SqlParameter("@Quantity", OfficeSuppliesRegistration.Quantity),   
                                   new SqlParameter("@Remark", OfficeSuppliesRegistration.Remark),
                                   new SqlParameter("@Creator", OfficeSuppliesRegistration.Creator),
                                   new SqlParameter("@CreateTime", OfficeSuppliesRegistration.CreateTime),
                                   new SqlParameter("@Modifier", OfficeSuppliesRegistration.Modifier),
                                   new SqlParameter("@ModifyTime", OfficeSuppliesRegistration.ModifyTime)
            };
            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // The value RunScalar returns is discarded, and Update returns nothing.
            db.RunScalar(ConnectionString, spm);
        }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSuppliesRegistrations_Select.ToString();

            // Four filters are sent: the supply ID, Keyword, Applicant and RegistrationType. How
            // empty or default values narrow the result is decided by the procedure.
            SqlParameter[] spm = { new SqlParameter("@OfficeSuppliesID", OfficeSuppliesRegistration.OfficeSuppliesID),
                                   new SqlParameter("@Keyword", Keyword),
                                   new SqlParameter("@Applicant", OfficeSuppliesRegistration.Applicant),
                                   new SqlParameter("@RegistrationType", OfficeSuppliesRegistration.RegistrationType)
            };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSuppliesRegistration_Select.ToString();

            // Selects one registration by its own ID. The other fields are not sent.
            SqlParameter[] spm = { new SqlParameter("@OfficeSuppliesRegistrationID", OfficeSuppliesRegistration.OfficeSuppliesRegistrationID) };

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            return db.Run(ConnectionString, spm);
        }

        public DataSet GetRecent()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSuppliesRegistrations_Recent_Select.ToString();

            DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
            // Sends no parameters, so which rows count as recent is left entirely to the
            // procedure, and neither property needs to be set.
            return db.Run(ConnectionString);
        }
    }
}
