/*
 * Fetches one office-supplies storage record for the given OfficeSuppliesStorage. On a hit it
 * writes the first row's values back into that same entity, while ResultSet and IsFound carry the
 * raw data and the outcome.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessOfficeSuppliesStorageFind:IBusinessLogic
    {
        public OfficeSuppliesStorage OfficeSuppliesStorage { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessOfficeSuppliesStorageFind()
        {
        }

        public void Invoke()
        {
            OfficeSuppliesStorageAccess officeSuppliesStorageAccess = new OfficeSuppliesStorageAccess();
            officeSuppliesStorageAccess.OfficeSuppliesStorage = OfficeSuppliesStorage;
            // OfficeSuppliesStorage must be set before Invoke, since a hit writes into it.
            ResultSet = officeSuppliesStorageAccess.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is read. Price and Quantity go through decimal.Parse and
                    // the two times through DateTime.Parse, so those cells must hold text in the
                    // current culture's format.
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    OfficeSuppliesStorage.OfficeSuppliesStorageID = dr["OfficeSuppliesStorageID"].ToString();
                    OfficeSuppliesStorage.OfficeSuppliesID = dr["OfficeSuppliesID"].ToString();
                    OfficeSuppliesStorage.Vendor = dr["Vendor"].ToString();
                    OfficeSuppliesStorage.Price = decimal.Parse(dr["Price"].ToString());
                    OfficeSuppliesStorage.Quantity = decimal.Parse(dr["Quantity"].ToString());
                    OfficeSuppliesStorage.Remark = dr["Remark"].ToString();
                    // Creator and Modifier are filled from the name columns rather than from ID
                    // columns.
                    OfficeSuppliesStorage.Creator = dr["CreatorName"].ToString();
                    OfficeSuppliesStorage.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    OfficeSuppliesStorage.Modifier = dr["ModifierName"].ToString();
                    OfficeSuppliesStorage.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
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
