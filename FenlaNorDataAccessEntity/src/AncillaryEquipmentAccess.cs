/*
 * Runs the stored procedures that update, list, fetch and delete ancillary equipment records. A
 * caller first sets the AncillaryEquipment property. Each method then reads the fields it needs
 * from that property into SqlParameters. It stores the procedure name in the base class's
 * StoredProcedureName and runs the call through a new DataBaseHelper. Every call overwrites
 * StoredProcedureName, so after a call it names the procedure that call used.
 */
using FenlaNor.DataAccess;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class AncillaryEquipmentAccess : DataAccessBase
    {
        /// <summary>
        /// Must be set before any method runs, because every method reads fields from it to build
        /// its parameters.
        /// </summary>
        public AncillaryEquipment AncillaryEquipment { get; set; }

        public AncillaryEquipmentAccess()
        {
        }

        #region 附属设备管理

        /// <summary>
        /// 更新附属设备信息
        /// </summary>
        public void Update()
        {
            base.StoredProcedureName = StoredProcedure.Name.AncillaryEquipment_Update.ToString();
            // Every field is sent, including Creator and CreateTime, so the object should hold
            // current values for all of them, not only the changed ones.
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@AncillaryEquipmentID",AncillaryEquipment.AncillaryEquipmentID),
				new SqlParameter("@FixedAssetID",AncillaryEquipment.FixedAssetID),
				new SqlParameter("@EquipmentCode",AncillaryEquipment.EquipmentCode),
				new SqlParameter("@EquipmentName",AncillaryEquipment.EquipmentName),
				new SqlParameter("@SpecificationModel",AncillaryEquipment.SpecificationModel),
				new SqlParameter("@Quantity",AncillaryEquipment.Quantity),
				new SqlParameter("@OriginalValue",AncillaryEquipment.OriginalValue),
				new SqlParameter("@Unit",AncillaryEquipment.Unit),
				new SqlParameter("@StartUsingDate",AncillaryEquipment.StartUsingDate),
				new SqlParameter("@Remark",AncillaryEquipment.Remark),
				new SqlParameter("@Creator",AncillaryEquipment.Creator),
				new SqlParameter("@CreateTime",AncillaryEquipment.CreateTime),
				new SqlParameter("@Modifier",AncillaryEquipment.Modifier),
				new SqlParameter("@ModifyTime",AncillaryEquipment.ModifyTime)};

            DataBaseHelper databaseHelper = new DataBaseHelper(StoredProcedureName);

            // Any scalar value the procedure returns is discarded.
            databaseHelper.RunScalar(base.ConnectionString, parameters);
        }


        /// <summary>
        /// 获取固定资产id下的附属设备信息
        /// </summary>
        public DataSet Gets()
        {
            base.StoredProcedureName = StoredProcedure.Name.AncillaryEquipments_Select.ToString();

            // Only FixedAssetID is read from the entity, so other fields may be left unset for
            // this call.
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@FixedAssetID",AncillaryEquipment.FixedAssetID)};

            DataBaseHelper database = new DataBaseHelper(StoredProcedureName);

            return database.Run(ConnectionString, parameters);
        }


        /// <summary>
        /// 获取固定资产附属设备信息
        /// </summary>
        public DataSet Get()
        {
            base.StoredProcedureName = StoredProcedure.Name.AncillaryEquipment_Select.ToString();

            // Only AncillaryEquipmentID is read from the entity.
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@AncillaryEquipmentID",AncillaryEquipment.AncillaryEquipmentID)};

            DataBaseHelper database = new DataBaseHelper(StoredProcedureName);

            return database.Run(ConnectionString, parameters);
        }


        public void Delete()
        {
            base.StoredProcedureName = StoredProcedure.Name.AncillaryEquipment_Delete.ToString();

            // Both the equipment id and its fixed asset id are sent.
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@AncillaryEquipmentID",AncillaryEquipment.AncillaryEquipmentID),
                new SqlParameter("@FixedAssetID",AncillaryEquipment.FixedAssetID)};

            DataBaseHelper database = new DataBaseHelper(StoredProcedureName);

            // Unlike the other methods, the parameters go through the helper's Parameters
            // property, and Run is called without the connection string.
            database.Parameters = parameters;

            database.Run();
        }

        #endregion
    }
}
