/*
 * Reads and writes product records through stored procedures. Each method sets the inherited
 * StoredProcedureName from StoredProcedure.Name, reads the values it needs from the Product
 * property into named SqlParameters, and hands both to a new DataBaseHelper. Queries return a
 * DataSet, and writes drop any result. Product must be assigned before every method except
 * GetRecent, because the parameter arrays read its properties directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity {
	/// <summary>
	/// StoredProcedureName and ConnectionString come from DataAccessBase. Every method except
	/// Delete passes ConnectionString to the helper explicitly.
	/// </summary>
	public class ProductAccess : DataAccessBase {
		public Product Product { get; set; }
		public String Keywords { get; set; }

		public ProductAccess() { }

		//修改
		public void Update() {
			// Sends all 31 product fields. Each parameter string, @CreateTiem included, must match
			// a name that Product_Update declares, or the call fails.
			this.StoredProcedureName = StoredProcedure.Name.Product_Update.ToString();
			SqlParameter[] parameters ={
				new SqlParameter ("@ProductID", Product.ProductID ),
				new SqlParameter ("@ProductCode", Product.ProductCode ),
				new SqlParameter ("@ProductName", Product.ProductName ),
				new SqlParameter ("@ProductCategory", Product.ProductCategory ),
				new SqlParameter ("@SalesStatus", Product.SalesStatus ),
				new SqlParameter ("@Unit", Product.Unit ),
				new SqlParameter ("@SalesPrice", Product.SalesPrice ),
				new SqlParameter ("@CostPrice", Product.CostPrice ),
				new SqlParameter ("@Remark", Product.Remark ),
				new SqlParameter ("@CustomValue1", Product.CustomValue1 ),
				new SqlParameter ("@CustomValue2", Product.CustomValue2 ),
				new SqlParameter ("@CustomValue3", Product.CustomValue3 ),
				new SqlParameter ("@CustomValue4", Product.CustomValue4 ),
				new SqlParameter ("@CustomValue5", Product.CustomValue5 ),
				new SqlParameter ("@CustomValue6", Product.CustomValue6 ),
				new SqlParameter ("@CommonProperties", Product.CommonProperties ),
				new SqlParameter ("@ClothingProperties", Product.ClothingProperties ),
				new SqlParameter ("@MedicalProperties", Product.MedicalProperties ),
				new SqlParameter ("@SupplierProperties", Product.SupplierProperties ),
				new SqlParameter ("@Specification", Product.Specification ),
				new SqlParameter ("@Model", Product.Model ),
				new SqlParameter ("@Color", Product.Color ),
				new SqlParameter ("@ProductSize", Product.ProductSize ),
				new SqlParameter ("@LotNumber", Product.LotNumber ),
				new SqlParameter ("@ValidityPeriod", Product.ValidityPeriod ),
				new SqlParameter ("@PlaceOfOrigin", Product.PlaceOfOrigin ),
				new SqlParameter ("@Brand", Product.Brand ),
				new SqlParameter ("@Creator", Product.Creator ),
				new SqlParameter ("@CreateTiem", Product.CreateTime ),
				new SqlParameter ("@Modifier", Product.Modifier ),
				new SqlParameter ("@ModifyTime", Product.ModifyTime )
			};
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			// The return value of RunScalar is dropped, so the caller gets no result from Update.
			db.RunScalar(this.ConnectionString, parameters);
		}

		public DataSet Gets() {
			this.StoredProcedureName = StoredProcedure.Name.Products_Select.ToString();
			// Product must be non-null even for a pure keyword search, because the category is
			// read from it.
			SqlParameter[] parameters ={
				new SqlParameter ("@ProductCategory", Product.ProductCategory),
				new SqlParameter ("@Keywords", Keywords )
			};
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

		public DataSet Get() {
			this.StoredProcedureName = StoredProcedure.Name.Product_Select.ToString();
			SqlParameter[] parameters ={ new SqlParameter ("@ProductID", Product.ProductID ) };
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

		//根据商品编码
		public DataSet GetByCode() {
			this.StoredProcedureName = StoredProcedure.Name.Product_Select_byCode.ToString();
			SqlParameter[] parameters ={ new SqlParameter ("@ProductCode", Product.ProductCode ) };
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

		public DataSet GetRecent() {
			this.StoredProcedureName = StoredProcedure.Name.Products_Recent_Select.ToString();
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			// The only method here that sends no parameters and never reads Product, so it works
			// on a freshly created instance.
			return db.Run(this.ConnectionString);
		}


		//删除
		public void Delete() {
			this.StoredProcedureName = StoredProcedure.Name.Product_Delete.ToString();
			SqlParameter[] parameters ={ new SqlParameter ("@ProductID", Product.ProductID ) };

			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			// Unlike the other methods, this one sets the helper's Parameters property and calls
			// the parameterless Run. It does not pass this.ConnectionString, so the connection is
			// whatever that overload uses.
			db.Parameters = parameters;
			db.Run();

		}

		public DataSet GetByKeyword() {
			this.StoredProcedureName = StoredProcedure.Name.Product_Select_byKeyword.ToString();
			// Binds Product.ProductName, not Keywords, to @Keyword, so the search text must be
			// placed in the product's name before calling.
			SqlParameter[] parameters ={ new SqlParameter("@Keyword",Product.ProductName) };
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}
	}
}
