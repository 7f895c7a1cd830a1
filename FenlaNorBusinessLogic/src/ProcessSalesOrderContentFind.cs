/*
 * Loads one sales order content line through SalesOrderContentAccess.Get and copies the first row
 * into the caller's SalesOrderContent, plus the product ID, code and name into a separate Product.
 * SalesOrderContent is both the lookup key and the output, so it must be set before Invoke.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessSalesOrderContentFind : IBusinessLogic
	{
		public SalesOrderContent SalesOrderContent { get; set; }
		public Product Product { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
		public ProcessSalesOrderContentFind()
		{
			// Product is created here so Invoke can fill it without the caller supplying one.
			Product = new Product();
		}

		public void Invoke()
		{
			SalesOrderContentAccess SalesOrderContentAccess = new SalesOrderContentAccess();
			SalesOrderContentAccess.SalesOrderContent = this.SalesOrderContent;
			this.ResultSet = SalesOrderContentAccess.Get();

			// Only row 0 is copied; when no row comes back, IsFound is false and both objects keep
			// their earlier values.
			if (this.ResultSet.Tables[0].Rows.Count != 0)
			{
				this.IsFound = true;

                DataRow DataRow = this.ResultSet.Tables[0].Rows[0];

				SalesOrderContent.SalesOrderContentID = DataRow["SalesOrderContentID"].ToString();
				SalesOrderContent.SalesOrderID = DataRow["SalesOrderID"].ToString();
				SalesOrderContent.ProductID = DataRow["ProductID"].ToString();
                // Quantity, the two prices and Amount are parsed as decimal from their text, so an
                // empty value throws.
                SalesOrderContent.Quantity = decimal.Parse(DataRow["Quantity"].ToString());
                SalesOrderContent.SystemPrice = decimal.Parse(DataRow["SystemPrice"].ToString());
                SalesOrderContent.SalesPrice = decimal.Parse(DataRow["SalesPrice"].ToString());
                SalesOrderContent.Amount = decimal.Parse(DataRow["Amount"].ToString());
                SalesOrderContent.Remark = DataRow["Remark"].ToString();
				SalesOrderContent.CreateTime = System.DateTime.Parse(DataRow["CreateTime"].ToString());

                //用于界面展示的产品信息
                Product.ProductID = DataRow["ProductID"].ToString();
                Product.ProductCode = DataRow["ProductCode"].ToString();
                Product.ProductName = DataRow["ProductName"].ToString();
			}
			else
			{
                this.IsFound = false;
			}
		}
	}
}
