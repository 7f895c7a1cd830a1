/*
 * Runs a multi-row fixed-asset search. The caller's FixedAsset, StartTime, EndTime and Timestamp
 * are copied onto a data-access object, its Gets result is kept in ResultSet, and IsFound reports
 * whether the first table has rows.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFixedAssetsFind : IBusinessLogic
    {
        public FixedAsset FixedAsset { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public Int32 Timestamp { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessFixedAssetsFind()
        {
        }

        public void Invoke()
        {
            FixedAssetAccess da = new FixedAssetAccess();

            da.FixedAsset = FixedAsset;

            da.StartTime = StartTime;
            da.EndTime = EndTime;
            da.Timestamp = Timestamp;

            // Nothing is copied back into FixedAsset here; callers read the matching rows from
            // ResultSet.
            this.ResultSet = da.Gets();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
