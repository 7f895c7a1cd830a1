/*
 * Loads a single office supply and fills it in place. Invoke passes OfficeSupplies to
 * OfficeSuppliesAccess and stores the DataSet from Get in ResultSet. If the first table has a row,
 * it copies that row's columns back into the same object. IsFound is false for a null DataSet or
 * an empty table. ProcessOfficeSuppliesFind calls Gets instead and copies nothing.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessOfficeSupplyFind : IBusinessLogic
    {

        public FenlaNor.Common.OfficeSupplies OfficeSupplies { get; set; }

        public bool IsFound { get; set; }

        public DataSet ResultSet { get; set; }

        public ProcessOfficeSupplyFind() { }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.OfficeSuppliesAccess access = new FenlaNor.DataAccess.Entity.OfficeSuppliesAccess();
            access.OfficeSupplies = OfficeSupplies;
            ResultSet = access.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    // Only the first row is copied; any others stay in ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];

                    OfficeSupplies.OfficeSuppliesID = row["OfficeSuppliesID"].ToString();
                    OfficeSupplies.OfficeSuppliesCode = row["OfficeSuppliesCode"].ToString();
                    OfficeSupplies.OfficeSuppliesName = row["OfficeSuppliesName"].ToString();
                    OfficeSupplies.OfficeSuppliesCategory = row["OfficeSuppliesCategory"].ToString();
                    OfficeSupplies.Subclass = row["Subclass"].ToString();
                    OfficeSupplies.SpecificationModel = row["SpecificationModel"].ToString();
                    OfficeSupplies.Unit = row["Unit"].ToString();
                    // UseSituation goes through int.Parse and Inventory through decimal.Parse,
                    // both on the current culture. A DBNull in either becomes an empty string and
                    // throws FormatException.
                    OfficeSupplies.UseSituation = int.Parse(row["UseSituation"].ToString());
                    OfficeSupplies.Inventory = decimal.Parse(row["Inventory"].ToString());
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns. The two times go through DateTime.Parse with the same empty-string
                    // rule.
                    OfficeSupplies.Creator = row["CreatorName"].ToString();
                    OfficeSupplies.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    OfficeSupplies.Modifier = row["ModifierName"].ToString();
                    OfficeSupplies.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());

                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
