/*
 * Maps office supply records onto SQL Server stored procedures through one OfficeSupplies entity
 * held on the instance. Each method names its procedure in the inherited StoredProcedureName,
 * copies entity fields into SqlParameter objects and passes them to a new DataBaseHelper. Gets
 * filters by four fields, Get and Delete key on OfficeSuppliesID, and Update sends the full
 * record. The readers return the helper's DataSet. Update ignores RunScalar's result. Delete goes
 * through the Parameters property and the parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class OfficeSuppliesAccess : DataAccessBase
    {
        /// <summary>
        /// Every method dereferences this property, so it is assigned before any call; left null,
        /// building the parameter array throws NullReferenceException.
        /// </summary>
        public FenlaNor.Common.OfficeSupplies OfficeSupplies { get; set; }

        public OfficeSuppliesAccess()
        {
        }

        /// <summary>
        /// Sends all twelve fields, ID included, in one call, so the caller fills every field with
        /// the value meant for the row, including both the creator and the modifier pairs.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSupplies_Update.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@OfficeSuppliesID", this.OfficeSupplies.OfficeSuppliesID),
                                                new SqlParameter("@OfficeSuppliesCode", this.OfficeSupplies.OfficeSuppliesCode),
                                                new SqlParameter("@OfficeSuppliesName", this.OfficeSupplies.OfficeSuppliesName),
                                                new SqlParameter("@OfficeSuppliesCategory", this.OfficeSupplies.OfficeSuppliesCategory),
                                                new SqlParameter("@Subclass", this.OfficeSupplies.Subclass),
                                                new SqlParameter("@SpecificationModel", this.OfficeSupplies.SpecificationModel),
                                                new SqlParameter("@Unit", this.OfficeSupplies.Unit),
                                                new SqlParameter("@UseSituation", this.OfficeSupplies.UseSituation),
                                                new SqlParameter("@Creator", this.OfficeSupplies.Creator),
                                                new SqlParameter("@CreateTime", this.OfficeSupplies.CreateTime),
                                                new SqlParameter("@Modifier", this.OfficeSupplies.Modifier),
                                                new SqlParameter("@ModifyTime", this.OfficeSupplies.ModifyTime),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // The result of RunScalar is dropped, so Update returns nothing to its caller.
            myDataHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// List query filtered by code, category, subclass and use situation. OfficeSuppliesName,
        /// SpecificationModel and Unit are not sent, so setting them does not narrow the result.
        /// </summary>
        public DataSet Gets()
        {
            // The list procedure is OfficeSupplies_Select, while Get below uses
            // OfficeSupply_Select. The two names differ by one word, so take care not to swap
            // them.
            StoredProcedureName = StoredProcedure.Name.OfficeSupplies_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@OfficeSuppliesCode", this.OfficeSupplies.OfficeSuppliesCode),
                                                 new SqlParameter("@OfficeSuppliesCategory", this.OfficeSupplies.OfficeSuppliesCategory),
                                                 new SqlParameter("@Subclass", this.OfficeSupplies.Subclass),
                                                 new SqlParameter("@UseSituation", this.OfficeSupplies.UseSituation),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Reads one record, using OfficeSuppliesID as the only argument.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSupply_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@OfficeSuppliesID", this.OfficeSupplies.OfficeSuppliesID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.OfficeSupplies_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@OfficeSuppliesID", this.OfficeSupplies.OfficeSuppliesID)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike Update and the readers, Delete sets the helper's Parameters property and
            // calls Run() with no ConnectionString argument.
            myDataHelper.Parameters = parameters;
            myDataHelper.Run();
        }
    }
}
