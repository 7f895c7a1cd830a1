/*
 * Fetches one fixed asset that matches the caller's FixedAsset and copies the first returned row
 * back into that same object. The caller sets FixedAsset, calls Invoke, then reads IsFound and
 * ResultSet. On a hit, the FixedAsset instance holds the stored values, so one object serves as
 * both query input and output.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFixedAssetFind : IBusinessLogic
    {
        /// <summary>
        /// Serves as the query criteria for the data-access layer and is overwritten field by field
        /// when a row is found.
        /// </summary>
        public Common.FixedAsset FixedAsset { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessFixedAssetFind()
        {
        }

        public void Invoke()
        {
            FixedAssetAccess da = new FixedAssetAccess();

            da.FixedAsset = FixedAsset;

            // A null result and an empty first table both leave IsFound false and FixedAsset as
            // the caller set it.
            this.ResultSet = da.Get();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;

                    // Only the first row is mapped; any further rows stay in ResultSet.
                    DataRow dr = this.ResultSet.Tables[0].Rows[0];

                    FixedAsset.FixedAssetID = dr["FixedAssetID"].ToString();
                    FixedAsset.FixedAssetCode = dr["FixedAssetCode"].ToString();
                    FixedAsset.FixedAssetName = dr["FixedAssetName"].ToString();
                    FixedAsset.FixedAssetClassification = dr["FixedAssetClassification"].ToString();
                    FixedAsset.FixedAssetType = dr["FixedAssetType"].ToString();
                    FixedAsset.SpecificationModel = dr["SpecificationModel"].ToString();
                    FixedAsset.DepartmentID = dr["DepartmentID"].ToString();
                    FixedAsset.IncreasingMode = dr["IncreasingMode"].ToString();
                    FixedAsset.StorageLocation = dr["StorageLocation"].ToString();
                    // The numeric, date and boolean parses throw on DBNull or malformed column
                    // text; AuditTime is left unset when its column is empty.
                    FixedAsset.UseSituation = Int32.Parse(dr["UseSituation"].ToString());
                    FixedAsset.StartUsingDate = DateTime.Parse(dr["StartUsingDate"].ToString());
                    FixedAsset.Currency = dr["Currency"].ToString();
                    FixedAsset.OriginalValue = Decimal.Parse(dr["OriginalValue"].ToString());
                    FixedAsset.CustomValue1 = dr["CustomValue1"].ToString();
                    FixedAsset.CustomValue2 = dr["CustomValue2"].ToString();
                    FixedAsset.CustomValue3 = dr["CustomValue3"].ToString();
                    FixedAsset.CustomValue4 = dr["CustomValue4"].ToString();
                    FixedAsset.CustomValue5 = dr["CustomValue5"].ToString();
                    FixedAsset.CustomValue6 = dr["CustomValue6"].ToString();
                    FixedAsset.AuditStatus = Boolean.Parse(dr["AuditStatus"].ToString());
                    // Creator and Audit are filled from the CreatorName and AuditName columns, not
                    // from columns named Creator or Audit.
                    FixedAsset.Creator = dr["CreatorName"].ToString();
                    FixedAsset.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    FixedAsset.Audit = dr["AuditName"].ToString();
                    if (!dr.IsNull("AuditTime"))
                        FixedAsset.AuditTime = DateTime.Parse(dr["AuditTime"].ToString());
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
