/*
 * Looks up products and loads the first row of the result into the caller's Product. Invoke picks
 * one ProductAccess query from whichever Product fields are filled, keeps the DataSet in ResultSet
 * and sets IsFound; Keywords is passed to the access object unchanged. Product must be non-null
 * before Invoke, because its fields are first read to choose the query and then overwritten.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessProductFind : IBusinessLogic
    {
        public Product Product { get; set; }

        public string Keywords { get; set; }

        public ProcessProductFind()
        {
        }

        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public void Invoke()
        {
            ProductAccess productAccess = new ProductAccess();
            productAccess.Keywords = this.Keywords;
            productAccess.Product = this.Product;
            // Queries are chosen in this order: a non-empty ProductID uses Get, else a non-empty
            // ProductCode uses GetByCode, else a non-null ProductCategory uses Gets, and with none
            // of these GetRecent runs. A Product with both ID and code set is looked up by ID
            // only.
            if (!string.IsNullOrEmpty(productAccess.Product.ProductID))
            {
                ResultSet = productAccess.Get();
            }
            else if (!string.IsNullOrEmpty(productAccess.Product.ProductCode))
            { 
                ResultSet = productAccess.GetByCode();
            }
            else if (productAccess.Product.ProductCategory != null)
            {
                ResultSet = productAccess.Gets();
            }
            else
            {
                ResultSet = productAccess.GetRecent();
            }

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;

                    // Even when several rows come back, only the first is copied into Product; the
                    // full list stays in ResultSet.
                    DataRow DataRow = this.ResultSet.Tables[0].Rows[0];

                    Product.ProductID = DataRow["ProductID"].ToString();
                    Product.ProductCode = DataRow["ProductCode"].ToString();
                    Product.ProductName = DataRow["ProductName"].ToString();
                    Product.ProductCategory = DataRow["ProductCategory"].ToString();
                    // SalesStatus, the prices, the property flags and the times go through
                    // int.Parse, decimal.Parse, bool.Parse and DateTime.Parse on their text, which
                    // throw on empty or malformed values, so a NULL in any of these columns stops
                    // Invoke with an exception.
                    Product.SalesStatus = int.Parse(DataRow["SalesStatus"].ToString());
                    Product.Unit = DataRow["Unit"].ToString();
                    Product.SalesPrice = decimal.Parse(DataRow["SalesPrice"].ToString());
                    Product.CostPrice = decimal.Parse(DataRow["CostPrice"].ToString());
                    Product.Remark = DataRow["Remark"].ToString();
                    Product.CustomValue1 = DataRow["CustomValue1"].ToString();
                    Product.CustomValue2 = DataRow["CustomValue2"].ToString();
                    Product.CustomValue3 = DataRow["CustomValue3"].ToString();
                    Product.CustomValue4 = DataRow["CustomValue4"].ToString();
                    Product.CustomValue5 = DataRow["CustomValue5"].ToString();
                    Product.CustomValue6 = DataRow["CustomValue6"].ToString();

                    // bool.Parse accepts the "True" and "False" text that a Boolean column gives
                    // through ToString.
                    Product.CommonProperties = bool.Parse(DataRow["CommonProperties"].ToString());
                    Product.ClothingProperties = bool.Parse(DataRow["ClothingProperties"].ToString());
                    Product.MedicalProperties = bool.Parse(DataRow["MedicalProperties"].ToString());
                    Product.SupplierProperties = bool.Parse(DataRow["SupplierProperties"].ToString());
                    Product.Specification = DataRow["Specification"].ToString();
                    Product.Model = DataRow["Model"].ToString();
                    Product.Color = DataRow["Color"].ToString();
                    Product.ProductSize = DataRow["ProductSize"].ToString();
                    Product.LotNumber = DataRow["LotNumber"].ToString();
                    Product.ValidityPeriod = DataRow["ValidityPeriod"].ToString();
                    Product.PlaceOfOrigin = DataRow["PlaceOfOrigin"].ToString();
                    Product.Brand = DataRow["Brand"].ToString();
                    Product.Creator = DataRow["CreatorName"].ToString();
                    Product.CreateTime = System.DateTime.Parse(DataRow["CreateTime"].ToString());
                    Product.Modifier = DataRow["ModifierName"].ToString();
                    Product.ModifyTime = System.DateTime.Parse(DataRow["ModifyTime"].ToString());
                }
                else
                {
                    // When nothing is found, Product keeps the search values the caller put in it.
                    this.IsFound = false;
                }
            }
            else
            { 
                this.IsFound = false;
            }
        }
    }
}
