/*
 * Runs the receipt stored procedures. Values come from the Receipt property and, for the list
 * query only, from StartTime and EndTime. Update writes a full record, while UpdateToDraft,
 * UpdateAudit and UpdateReceiving each send a narrower set of columns, so a caller can change
 * those fields without resending the rest. Every method sets the inherited StoredProcedureName and
 * constructs a DataBaseHelper with it. Readers return a DataSet and writers return nothing.
 */
using System;
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 资金管理的数据库访问类。
    /// </summary>
    public class ReceiptAccess : DataAccessBase
    {
        /// <summary>
        /// Required by every method except GetLatest, which sends no parameters.
        /// </summary>
        public Receipt Receipt
        {
            get;
            set;
        }
        /// <summary>
        /// Sent only by Gets. If left unset it is DateTime.MinValue, which lies below the range of
        /// SQL Server's datetime type, so SqlClient rejects it when the parameter type is inferred
        /// as DateTime.
        /// </summary>
        public DateTime StartTime
        {
            get;
            set;
        }
        /// <summary>
        /// Sent only by Gets; an unset value raises the same DateTime.MinValue issue as StartTime.
        /// </summary>
        public DateTime EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiptAccess()
        {
        }
        #region 根据业务实现的方法
        /// <summary>
        /// 增加、修改或删除一条或多条记录。
        /// </summary> 
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_Update.ToString();
            // Twenty values: the whole record except BankStatementID, which only UpdateReceiving
            // sends. @Abstract takes its value from the _Abstract member. Any value that is C#
            // null is not sent, so the procedure's default applies for it.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ReceiptID",Receipt.ReceiptID),
                new SqlParameter("@ReceiptNo",Receipt.ReceiptNo),
                new SqlParameter("@ReceiptDate",Receipt.ReceiptDate),
                new SqlParameter("@Abstract",Receipt._Abstract),
                new SqlParameter("@Payer",Receipt.Payer),
                new SqlParameter("@Amount",Receipt.Amount),
                new SqlParameter("@IncomeCategory",Receipt.IncomeCategory),
                new SqlParameter("@IncomeSubcategory",Receipt.IncomeSubcategory),
                new SqlParameter("@Remark",Receipt.Remark),
                new SqlParameter("@OrderStatus",Receipt.OrderStatus),
                new SqlParameter("@Creator",Receipt.Creator),
                new SqlParameter("@CreateTime",Receipt.CreateTime),
                new SqlParameter("@Audit",Receipt.Audit),
                new SqlParameter("@AuditTime",Receipt.AuditTime),
                new SqlParameter("@AccountReceivable",Receipt.AccountReceivable),
                new SqlParameter("@CustomerClass",Receipt.CustomerClass),
                new SqlParameter("@OtherBankAccount",Receipt.OtherBankAccount),
                new SqlParameter("@OriginalDocument",Receipt.OriginalDocument),
                new SqlParameter("@Cashier",Receipt.Cashier),
                new SqlParameter("@TransferTime",Receipt.TransferTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is discarded.
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 修改草稿
        /// </summary> 
        public void UpdateToDraft()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_UpdateToDraft.ToString();
            // Only the key is sent; nothing else on Receipt is read.
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ReceiptID",Receipt.ReceiptID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取最近的一条数据
        /// </summary>
        /// <returns>返回最近的一条信息</returns>
        public DataSet GetLatest()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_Select_Latest.ToString();

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // No parameters are sent, so the result does not depend on Receipt, which may even be
            // null for this call.
            return dbHelper.Run(ConnectionString);
        }
        /// <summary>
        /// 根据编号获取
        /// </summary>
        /// <returns></returns>
        public DataSet GetByCode()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_Select_byCode.ToString();
            // Looks up by ReceiptNo rather than ReceiptID.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ReceiptNo",Receipt.ReceiptNo)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns>返回数据集。</returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Receipts_Select.ToString();
            // Four filters: OrderStatus and IncomeCategory from Receipt, plus StartTime and
            // EndTime from this class. Set all four before calling, because an unset DateTime is
            // MinValue.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@OrderStatus",Receipt.OrderStatus),
                new SqlParameter("@StartTime",StartTime),
                new SqlParameter("@EndTime",EndTime),
                new SqlParameter("@IncomeCategory",Receipt.IncomeCategory)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_Select.ToString();

            // Looks up by ReceiptID alone.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ReceiptID", Receipt.ReceiptID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 审批
        /// </summary> 
        public void UpdateAudit()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_UpdateAudit.ToString();
            // The procedure's @AuditStatus receives Receipt.OrderStatus, so the audit result has
            // to be placed in OrderStatus before calling. Audit and AuditTime are sent beside it.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ReceiptID",Receipt.ReceiptID),
                new SqlParameter("@AuditStatus" , Receipt.OrderStatus),
                new SqlParameter("@Audit",Receipt.Audit),
                new SqlParameter("@AuditTime",Receipt.AuditTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 出纳
        /// </summary> 
        public void UpdateReceiving()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_UpdateReceiving.ToString();
            // Nine values: status, cashier and transfer time, plus account, amount, date and
            // payer. This is the only method that sends BankStatementID.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ReceiptID",Receipt.ReceiptID),
                new SqlParameter("@OrderStatus",Receipt.OrderStatus),
                new SqlParameter("@Cashier",Receipt.Cashier),
                new SqlParameter("@TransferTime",Receipt.TransferTime),
                new SqlParameter("@AccountReceivable",Receipt.AccountReceivable),
                new SqlParameter("@Amount",Receipt.Amount),
                new SqlParameter("@ReceiptDate",Receipt.ReceiptDate),
                new SqlParameter("@BankStatementID",Receipt.BankStatementID),
                new SqlParameter("@Payer",Receipt.Payer)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            dbHelper.RunScalar(ConnectionString, parameters);
        }
        #endregion


        /// <summary>
        /// 删除一条或多条记录，多条记录间用英文半角逗号进行分隔。
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Receipt_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ReceiptID",Receipt.ReceiptID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            dbHelper.Parameters = parameters;
            // Parameters go through the helper's Parameters property, and Run is called with no
            // connection string argument.
            dbHelper.Run();
        }
    }
}
