/*
 * Fetches one asset transfer for the given AssetTransfer. On a hit it copies the first returned
 * row back into that same object, so callers read results from the entity they passed in.
 * ResultSet keeps the raw data and IsFound tells whether a row came back.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessAssetTransferFind : IBusinessLogic
    {
        public AssetTransfer AssetTransfer { get; set; }

        public DataSet ResultSet { get; set; }
        #region isfound
        public bool IsFound { get; set; }
        #endregion

        public ProcessAssetTransferFind()
        {
        }

        public void Invoke()
        {
            AssetTransferAccess assetTransferAccess = new AssetTransferAccess();
            assetTransferAccess.AssetTransfer = AssetTransfer;
            // AssetTransfer must be set before Invoke, because it both drives the query and
            // receives the result.
            ResultSet = assetTransferAccess.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is read, and any further rows stay in ResultSet. The row
                    // must carry every column named below, and the three date columns must hold
                    // text that DateTime.Parse accepts.
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    AssetTransfer.AssetTransferID = dr["AssetTransferID"].ToString();

                    AssetTransfer.FixedAssetID = dr["FixedAssetID"].ToString();
                    AssetTransfer.DepartmentName1 = dr["DepartmentName1"].ToString();
                    AssetTransfer.DepartmentName2 = dr["DepartmentName2"].ToString();
                    AssetTransfer.StorageLocation1 = dr["StorageLocation1"].ToString();
                    AssetTransfer.StorageLocation2 = dr["StorageLocation2"].ToString();
                    AssetTransfer.TransferDate = DateTime.Parse(dr["TransferDate"].ToString());
                    AssetTransfer.Remark = dr["Remark"].ToString();
                    // Creator and Modifier are filled from the name columns, not from an ID
                    // column.
                    AssetTransfer.Creator = dr["CreatorName"].ToString();
                    AssetTransfer.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    AssetTransfer.Modifier = dr["ModifierName"].ToString();
                    AssetTransfer.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());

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
