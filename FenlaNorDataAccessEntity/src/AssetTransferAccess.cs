/*
 * Reads and writes asset transfer records by calling stored procedures through DataBaseHelper.
 * Every input comes from the AssetTransfer entity set on this object, plus a separate
 * DepartmentID. Each method first overwrites the inherited StoredProcedureName, builds a parameter
 * array, then hands both to a new helper along with the inherited ConnectionString. All three
 * methods read AssetTransfer, so it must be assigned before any call or a NullReferenceException
 * is thrown.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class AssetTransferAccess : DataAccessBase
    {
        public AssetTransferAccess() : base()
        { }

        public AssetTransfer AssetTransfer { get; set; }
        /// <summary>
        /// Sent only by Update, as its last parameter; it is held on this access object rather than
        /// on the AssetTransfer entity.
        /// </summary>
        public string DepartmentID { get; set; }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.AssetTransfer_Update.ToString();

            // The array length must equal the number of slots filled below, so adding a field
            // without growing it throws IndexOutOfRangeException; a null property value is passed
            // through as is rather than converted to DBNull.
            SqlParameter[] Parameters = new SqlParameter[13];
            Parameters[0] = new SqlParameter("@AssetTransferID", AssetTransfer.AssetTransferID);
            Parameters[1] = new SqlParameter("@FixedAssetID", AssetTransfer.FixedAssetID);
            Parameters[2] = new SqlParameter("@DepartmentName1", AssetTransfer.DepartmentName1);
            Parameters[3] = new SqlParameter("@DepartmentName2", AssetTransfer.DepartmentName2);
            Parameters[4] = new SqlParameter("@StorageLocation1", AssetTransfer.StorageLocation1);
            Parameters[5] = new SqlParameter("@StorageLocation2", AssetTransfer.StorageLocation2);
            Parameters[6] = new SqlParameter("@TransferDate", AssetTransfer.TransferDate);
            Parameters[7] = new SqlParameter("@Remark", AssetTransfer.Remark);
            Parameters[8] = new SqlParameter("@Creator", AssetTransfer.Creator);
            Parameters[9] = new SqlParameter("@CreateTime", AssetTransfer.CreateTime);
            Parameters[10] = new SqlParameter("@Modifier", AssetTransfer.Modifier);
            Parameters[11] = new SqlParameter("@ModifyTime", AssetTransfer.ModifyTime);
            Parameters[12] = new SqlParameter("@DepartmentID", DepartmentID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        /// <summary>
        /// Lists transfers by FixedAssetID, whereas Get below looks up a single transfer by
        /// AssetTransferID.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.AssetTransfers_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@FixedAssetID", AssetTransfer.FixedAssetID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.AssetTransfer_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@AssetTransferID", AssetTransfer.AssetTransferID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }
    }
}
