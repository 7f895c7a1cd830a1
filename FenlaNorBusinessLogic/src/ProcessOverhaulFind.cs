/*
 * Runs OverhaulAccess.Get for the Overhaul the caller set. On a hit it copies the row back into
 * that same object, and callers then read IsFound, ResultSet and the filled Overhaul.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Looks up one overhaul record by OverhaulID and fills the caller's Overhaul from the first
    /// row.
    /// </summary>
    public class ProcessOverhaulFind : IBusinessLogic
    {
        public Overhaul Overhaul { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessOverhaulFind()
        {
        }

        public void Invoke()
        {
            OverhaulAccess overhaulAccess = new OverhaulAccess();
            overhaulAccess.Overhaul = Overhaul;
            this.ResultSet = overhaulAccess.Get();
            // Both conditions sit in one test, so a null set never reaches the Tables index, and
            // an empty first table is treated the same as null.
            if (this.ResultSet != null && this.ResultSet.Tables[0].Rows.Count != 0)
            {
                IsFound = true;
                DataRow Row = ResultSet.Tables[0].Rows[0];

                // OverhaulID and FixedAssetID are rewritten from the row as well, so every field
                // listed here ends up matching the stored record.
                Overhaul.OverhaulID = Row["OverhaulID"].ToString();
                Overhaul.FixedAssetID = Row["FixedAssetID"].ToString();
                Overhaul.DocumentNo = Row["DocumentNo"].ToString();
                // Each date column goes to text and is parsed back with DateTime.Parse, which uses
                // the current culture for both steps.
                Overhaul.StartDate = DateTime.Parse(Row["StartDate"].ToString());
                Overhaul.EndDate = DateTime.Parse(Row["EndDate"].ToString());
                Overhaul.Reason = Row["Reason"].ToString();
                Overhaul.Remark = Row["Remark"].ToString();
                // Creator and Modifier take the joined name columns, not raw ids.
                Overhaul.Creator = Row["CreatorName"].ToString();
                Overhaul.CreateTime = DateTime.Parse(Row["CreateTime"].ToString());
                Overhaul.Modifier = Row["ModifierName"].ToString();
                Overhaul.ModifyTime = DateTime.Parse(Row["ModifyTime"].ToString());
            }
            else
            {
                // On a miss, Overhaul keeps whatever the caller put in it.
                IsFound = false;
            }
        }
    }
}
