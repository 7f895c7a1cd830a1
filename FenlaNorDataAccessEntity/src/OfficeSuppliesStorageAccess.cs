/*
 * Wraps the office supply storage stored procedures around the OfficeSuppliesStorage property.
 * Update writes all of its fields, Gets filters by supply id and vendor, and Get loads one record
 * by storage id. Each method writes the procedure name into the inherited StoredProcedureName,
 * builds parameters from the property, and runs them through a new DataBaseHelper with the
 * inherited connection string. The property must be assigned before any call, or reading its
 * members throws NullReferenceException.
 */
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class OfficeSuppliesStorageAccess:DataAccessBase
    {
        /// <summary>
        /// Source of every parameter value. Only the members a method actually sends need to be
        /// filled.
        /// </summary>
        public FenlaNor.Common.OfficeSuppliesStorage OfficeSuppliesStorage { get; set; }

        public OfficeSuppliesStorageAccess()
        {
        }

        public void Update()
        {
            // Nothing here chooses between new and existing rows. One procedure receives the
            // storage id together with the creator and modifier fields.
            this.StoredProcedureName = StoredProcedure.Name.OfficeSuppliesStorage_Update.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@OfficeSuppliesStorageID", this.OfficeSuppliesStorage.OfficeSuppliesStorageID),
                new System.Data.SqlClient.SqlParameter("@OfficeSuppliesID", this.OfficeSuppliesStorage.OfficeSuppliesID),
                new System.Data.SqlClient.SqlParameter("@Vendor", this.OfficeSuppliesStorage.Vendor),
                new System.Data.SqlClient.SqlParameter("@Price", this.OfficeSuppliesStorage.Price),
                new System.Data.SqlClient.SqlParameter("@Quantity", this.OfficeSuppliesStorage.Quantity),
                new System.Data.SqlClient.SqlParameter("@Remark", this.OfficeSuppliesStorage.Remark),
                new System.Data.SqlClient.SqlParameter("@Creator", this.OfficeSuppliesStorage.Creator),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.OfficeSuppliesStorage.CreateTime),
                new System.Data.SqlClient.SqlParameter("@Modifier", this.OfficeSuppliesStorage.Modifier),
                new System.Data.SqlClient.SqlParameter("@ModifyTime", this.OfficeSuppliesStorage.ModifyTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // RunScalar's return value is ignored, so the write returns nothing to the caller.
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.OfficeSuppliesStorages_Select.ToString();
            // Only OfficeSuppliesID and Vendor are sent. In ADO.NET a parameter whose Value is
            // null is not transmitted, so a null Vendor leaves the procedure's default in effect.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@OfficeSuppliesID", this.OfficeSuppliesStorage.OfficeSuppliesID),
                new System.Data.SqlClient.SqlParameter("@Vendor", this.OfficeSuppliesStorage.Vendor)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.OfficeSuppliesStorage_Select.ToString();
            // Keyed on OfficeSuppliesStorageID alone; all other members of the property are
            // ignored.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@OfficeSuppliesStorageID", this.OfficeSuppliesStorage.OfficeSuppliesStorageID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }
    }
}
