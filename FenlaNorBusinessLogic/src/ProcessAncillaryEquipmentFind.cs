/*
 * Looks up one ancillary equipment record through AncillaryEquipmentAccess.Get. When a row comes
 * back, it copies that row's columns onto the same AncillaryEquipment object the caller supplied.
 * The caller sets AncillaryEquipment before calling Invoke, then reads IsFound and, on success,
 * the filled-in entity. ResultSet keeps the raw DataSet in either case, and only the first row of
 * the first table is used.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessAncillaryEquipmentFind : IBusinessLogic
    {
        public AncillaryEquipment AncillaryEquipment { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessAncillaryEquipmentFind()
        {
        }

        public void Invoke()
        {
            AncillaryEquipmentAccess AncillaryEquipmentAccess = new AncillaryEquipmentAccess();
            AncillaryEquipmentAccess.AncillaryEquipment = AncillaryEquipment;
            this.ResultSet = AncillaryEquipmentAccess.Get();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow Row = ResultSet.Tables[0].Rows[0];

                    // Every value below is written back into the caller's AncillaryEquipment, so
                    // that object must be set before Invoke, not only when a row is expected.
                    AncillaryEquipment.AncillaryEquipmentID = Row["AncillaryEquipmentID"].ToString();
                    AncillaryEquipment.FixedAssetID = Row["FixedAssetID"].ToString();
                    AncillaryEquipment.EquipmentCode = Row["EquipmentCode"].ToString();
                    AncillaryEquipment.EquipmentName = Row["EquipmentName"].ToString();
                    AncillaryEquipment.SpecificationModel = Row["SpecificationModel"].ToString();
                    // Quantity, OriginalValue and the three dates are parsed from their string
                    // form. A DBNull column turns into an empty string, and decimal.Parse or
                    // DateTime.Parse throws on that.
                    AncillaryEquipment.Quantity = decimal.Parse(Row["Quantity"].ToString());
                    AncillaryEquipment.OriginalValue = decimal.Parse(Row["OriginalValue"].ToString());
                    AncillaryEquipment.Unit = Row["Unit"].ToString();
                    AncillaryEquipment.StartUsingDate = DateTime.Parse(Row["StartUsingDate"].ToString());
                    AncillaryEquipment.Remark = Row["Remark"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns, not from columns named Creator or Modifier.
                    AncillaryEquipment.Creator = Row["CreatorName"].ToString();
                    AncillaryEquipment.CreateTime = DateTime.Parse(Row["CreateTime"].ToString());
                    AncillaryEquipment.Modifier = Row["ModifierName"].ToString();
                    AncillaryEquipment.ModifyTime = DateTime.Parse(Row["ModifyTime"].ToString());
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
