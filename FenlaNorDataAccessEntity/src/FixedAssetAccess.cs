/*
 * Reads and writes fixed-asset records through SQL Server stored procedures, one per method. Each
 * method names its procedure from the StoredProcedure.Name enum and builds parameters from the
 * FixedAsset property, with Gets also using StartTime, EndTime and Timestamp. It then runs the
 * procedure through a new DataBaseHelper. FixedAsset must be set before any call. Get and Delete
 * read only its ID, and UpdateStatus reads its ID and audit fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using Microsoft.ApplicationBlocks.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// FixedAsset Access class for SqlServer
    /// </summary>
    public class FixedAssetAccess : DataAccessBase
    {
        #region Properties

        /// <summary>
        /// FixedAsset property
        /// </summary>
        public FixedAsset FixedAsset { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Timestamp
        /// </summary>
        public int Timestamp { get; set; }

        #endregion

        #region Constructors



        /// <summary>
        /// Default constructor
        /// </summary>
        public FixedAssetAccess()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Update a FixedAsset
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.FixedAsset_Update.ToString();

            // Values reach the procedure through the SqlHelper overload that takes a name and
            // values, which binds them by position. This order and count must match the
            // procedure's declaration. Assets send six custom values here.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@FixedAssetID", FixedAsset.FixedAssetID),
				new SqlParameter("@FixedAssetCode", FixedAsset.FixedAssetCode),
				new SqlParameter("@FixedAssetName", FixedAsset.FixedAssetName),
				new SqlParameter("@FixedAssetClassification",FixedAsset.FixedAssetClassification),
				new SqlParameter("@FixedAssetType", FixedAsset.FixedAssetType),
				new SqlParameter("@SpecificationModel", FixedAsset.SpecificationModel),
				new SqlParameter("@DepartmentID", FixedAsset.DepartmentID),
				new SqlParameter("@IncreasingMode", FixedAsset.IncreasingMode),
				new SqlParameter("@StorageLocation", FixedAsset.StorageLocation),
				new SqlParameter("@UseSituation", FixedAsset.UseSituation),
				new SqlParameter("@StartUsingDate", FixedAsset.StartUsingDate),
				new SqlParameter("@Currency", FixedAsset.Currency),
				new SqlParameter("@OriginalValue", FixedAsset.OriginalValue),				
				new SqlParameter("@CustomValue1", FixedAsset.CustomValue1),
				new SqlParameter("@CustomValue2", FixedAsset.CustomValue2),
                 new SqlParameter("@CustomValue3", FixedAsset.CustomValue3),                
                new SqlParameter("@CustomValue4", FixedAsset.CustomValue4),
                 new SqlParameter("@CustomValue5", FixedAsset.CustomValue5),
                new SqlParameter("@CustomValue6", FixedAsset.CustomValue6),
                 new SqlParameter("@Creator", FixedAsset.Creator),
				new SqlParameter("@CreateTime", FixedAsset.CreateTime),
                new SqlParameter("@Audit", FixedAsset.Audit),
                new SqlParameter("@AuditTime",FixedAsset.AuditTime)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The first cell returned by the procedure is discarded; the method only executes it.
            dataBaseHelper.RunScalar(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select a FixedAssets
        /// </summary>
        /// <returns></returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.FixedAssets_Select.ToString();

            // StartTime and EndTime default to DateTime.MinValue, and Timestamp defaults to 0,
            // when never assigned. Those defaults are sent unchanged, so the caller sets all three
            // for a meaningful filter.
            SqlParameter[] paramArray = new SqlParameter[]{				
				new SqlParameter("@FixedAssetCode", FixedAsset.FixedAssetCode),
				new SqlParameter("@FixedAssetClassification",FixedAsset.FixedAssetClassification),
				new SqlParameter("@FixedAssetType", FixedAsset.FixedAssetType ),
                new SqlParameter("@StartTime", this.StartTime),
				new SqlParameter("@EndTime", this.EndTime),
                new SqlParameter("@Timestamp", this.Timestamp)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // Returns the procedure's result tables as one DataSet.
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Select a FixedAsset
        /// </summary>
        /// <returns></returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.FixedAsset_Select.ToString();

            // Only FixedAssetID is read.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@FixedAssetID", FixedAsset.FixedAssetID)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, paramArray);
        }

        /// <summary>
        /// Delete a FixedAsset
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.FixedAsset_Delete.ToString();

            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@FixedAssetID", FixedAsset.FixedAssetID)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);

            // Parameters go through the helper's property and its parameterless Run. That call
            // binds them by name and uses the helper's own ConnectionString, not this instance's.
            dataBaseHelper.Parameters = paramArray;
            // Runs as a non-query; nothing is returned.
            dataBaseHelper.Run();
        }

         /// <summary>
        /// Update Status
        /// </summary>
        public void UpdateStatus()
        {
            StoredProcedureName = StoredProcedure.Name.FixedAsset_UpdateStatus.ToString();

            // Sends only the ID, audit status, auditor and audit time, so the status can change
            // without resending the rest of the asset as Update does.
            SqlParameter[] paramArray = new SqlParameter[]{
				new SqlParameter("@FixedAssetID", FixedAsset.FixedAssetID),
                new SqlParameter("@AuditStatus",this.FixedAsset.AuditStatus),
                new SqlParameter("@Audit", FixedAsset.Audit),
                new SqlParameter("@AuditTime", FixedAsset.AuditTime)
            };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is ignored, as in Update.
            dataBaseHelper.RunScalar(ConnectionString, paramArray);
        }
        #endregion
    }
}
