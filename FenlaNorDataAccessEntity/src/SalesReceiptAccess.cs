/*
 * Reads and writes sales receipts, which carry a SalesOrderID linking them to a sales order,
 * through stored procedures. Every method sets the inherited StoredProcedureName from
 * StoredProcedure.Name, builds SqlParameters from the SalesReceipt property, and runs them through
 * a new DataBaseHelper. Besides the full Update there are narrower updates for audit, receiving,
 * and reverting to draft. Only UpdateReceiving also needs SalesOrer to be set.
 */
using System.Data;
using System.Data.SqlClient;

using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity {
	public class SalesReceiptAccess:DataAccessBase {
		public SalesReceipt SalesReceipt {get;set;}
		public SalesOrder SalesOrer { get; set; }
		
		public SalesReceiptAccess() { }

		//修改
		public void Update() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_Update.ToString();
			// Sends all 18 receipt fields in one call; the update methods below send subsets of
			// them.
			SqlParameter[] parameters = {
				new SqlParameter("@SalesReceiptID",SalesReceipt.SalesReceiptID),
				new SqlParameter("@SalesOrderID",SalesReceipt.SalesOrderID),
				new SqlParameter("@ReceiptDate",SalesReceipt.ReceiptDate),
				new SqlParameter("@Abstract",SalesReceipt.Abstract),
				new SqlParameter("@Amount",SalesReceipt.Amount),
				new SqlParameter("@IncomeCategory",SalesReceipt.IncomeCategory),
				new SqlParameter("@IncomeSubcategory",SalesReceipt.IncomeSubcategory),
				new SqlParameter("@Remark",SalesReceipt.Remark),
				new SqlParameter("@OrderStatus",SalesReceipt.OrderStatus),
				new SqlParameter("@Creator",SalesReceipt.Creator),
				new SqlParameter("@CreateTime",SalesReceipt.CreateTime),
				new SqlParameter("@Audit",SalesReceipt.Audit),
				new SqlParameter("@AuditTime",SalesReceipt.AuditTime),
				new SqlParameter("@AccountReceivable",SalesReceipt.AccountReceivable),
				new SqlParameter("@OtherBankAccount",SalesReceipt.OtherBankAccount),
				new SqlParameter("@OriginalDocument",SalesReceipt.OriginalDocument),
				new SqlParameter("@Cashier",SalesReceipt.Cashier),
				new SqlParameter("@TransferTime",SalesReceipt.TransferTime)
			};
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			db.RunScalar(this.ConnectionString, parameters);
		}

		//更新审批信息
		public void UpdateAudit() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_UpdateAudit.ToString();
			// Parameter names here differ from the property names: SalesReceiptID goes out as
			// @ReceiptID, and OrderStatus goes out as @AuditStatus. Renaming either side means
			// changing this mapping.
			SqlParameter[] parameters = {
				new SqlParameter ("@ReceiptID", SalesReceipt.SalesReceiptID),
				new SqlParameter ("@AuditStatus", SalesReceipt.OrderStatus),
				new SqlParameter ("@Audit",SalesReceipt.Audit),
				new SqlParameter("@AuditTime",SalesReceipt.AuditTime)
			};
			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			db.RunScalar(this.ConnectionString, parameters);

		}

		//更新入账信息
		public void UpdateReceiving() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_UpdateReceiving.ToString();
			// Sends ten values, including BankStatementID and the payer taken from the linked
			// order. The trailing comma after the last element is legal in an array initializer.
			SqlParameter[] parameters = {
				new SqlParameter ("@SalesReceiptID", SalesReceipt.SalesReceiptID),
				new SqlParameter ("@OrderStatus", SalesReceipt.OrderStatus),
				new SqlParameter ("@SalesOrderID", SalesReceipt.SalesOrderID),
				new SqlParameter ("@Cashier", SalesReceipt.Cashier),
				new SqlParameter ("@TransferTime", SalesReceipt.TransferTime),
				new SqlParameter ("@AccountReceivable", SalesReceipt.AccountReceivable),
				new SqlParameter ("@Amount", SalesReceipt.Amount),
				new SqlParameter("@ReceiptDate",SalesReceipt.ReceiptDate),
				new SqlParameter("@BankStatementID",SalesReceipt.BankStatementID),
				new SqlParameter("@Payer",SalesOrer.ClientCompany),
			};
			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			db.RunScalar(this.ConnectionString, parameters);
		}

		public void UpdateToDraft() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_UpdateToDraft.ToString();
			// Only the receipt ID is sent, so whatever changes on the record is decided inside the
			// procedure.
			SqlParameter[] parameters ={
				new SqlParameter ("@SalesReceiptID", SalesReceipt.SalesReceiptID)
			};
			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			db.RunScalar(this.ConnectionString, parameters);
		}

		public DataSet Gets() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipts_Select.ToString();
			// Queries by SalesOrderID, so only SalesReceipt.SalesOrderID needs a value.
			SqlParameter[] parameters ={
				new SqlParameter("@SalesOrderID",SalesReceipt.SalesOrderID)
			};
			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

		public DataSet Get() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_Select.ToString();
			SqlParameter[] parameters ={
				new SqlParameter ("@SalesReceiptID", SalesReceipt.SalesReceiptID)
			};
			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

		//删除
		public void Delete() {
			this.StoredProcedureName = StoredProcedure.Name.SalesReceipt_Delete.ToString();
			SqlParameter[] parameters ={ new SqlParameter ("@SalesReceiptID", SalesReceipt.SalesReceiptID) };

			DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
			// Parameters go through the Parameters property and the parameterless Run, not
			// this.ConnectionString, the same pattern ProductAccess.Delete uses.
			db.Parameters = parameters;
			db.Run();

		}
	}
}
