/*
 * Reads and writes payment records through stored procedures. The caller fills the Payment
 * property, plus StartTime and EndTime for the filtered list, then calls one method. That method
 * stores a procedure name in the inherited StoredProcedureName, copies the needed Payment fields
 * into named SqlParameters and hands them to a new DataBaseHelper. Query methods return the
 * helper's DataSet. Write methods call RunScalar and ignore its result. Every method except
 * GetLatest reads Payment, so it must be assigned first or building the parameters throws
 * NullReferenceException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using System.Data.Sql;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// Takes ConnectionString and StoredProcedureName from DataAccessBase and holds no connection
    /// of its own; each call builds a fresh DataBaseHelper.
    /// </summary>
    public class PaymentAccess : DataAccessBase
    {
        /// <summary>
        /// Input record for every method but GetLatest. Its fields are read when each method runs,
        /// so edits between calls are picked up without a new instance.
        /// </summary>
        public Payment Payment { get; set; }
        /// <summary>
        /// StartTime and EndTime are read only by Gets. As DateTime values, an unset one is still
        /// sent, as DateTime.MinValue, rather than left out.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public PaymentAccess()
        { 
        }


        /// <summary>
        /// Writes 20 fields of Payment, keyed by PaymentID, through Payment_Update. Each parameter
        /// name must match a parameter the procedure declares. A property holding null gives a
        /// parameter whose Value is null, which ADO.NET treats as not supplied rather than as SQL
        /// NULL.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@PaymentID", this.Payment.PaymentID)
                ,new SqlParameter("@PaymentNo", this.Payment.PaymentNo)
                ,new SqlParameter("@PaymentDate", this.Payment.PaymentDate)
                ,new SqlParameter("@Abstract", this.Payment._Abstract)
                ,new SqlParameter("@OtherSide", this.Payment.OtherSide)
                ,new SqlParameter("@Amount", this.Payment.Amount)
                ,new SqlParameter("@ExpenditureCategory", this.Payment.ExpenditureCategory)
                ,new SqlParameter("@ExpenditureSubcategory", this.Payment.ExpenditureSubcategory)
                ,new SqlParameter("@Remark", this.Payment.Remark)
                ,new SqlParameter("@OrderStatus", this.Payment.OrderStatus)
                ,new SqlParameter("@Creator", this.Payment.Creator)
                ,new SqlParameter("@CreateTime", this.Payment.CreateTime)
                ,new SqlParameter("@Audit", this.Payment.Audit)
                ,new SqlParameter("@AuditTime", this.Payment.AuditTime)
                 ,new SqlParameter("@PaymentAccount", this.Payment.PaymentAccount)
                   ,new SqlParameter("@CustomerClass", this.Payment.CustomerClass)

                   ,new SqlParameter("@OtherBankAccount", this.Payment.OtherBankAccount)
                       ,new SqlParameter("@OriginalDocument", this.Payment.OriginalDocument)
                           ,new SqlParameter("@Cashier", this.Payment.Cashier)
                               ,new SqlParameter("@TransferTime", this.Payment.TransferTime)
                                          
                
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
             
            // The value RunScalar returns is not used, so this method cannot tell the caller
            // whether a row changed.
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Lists payments using Payment.OrderStatus, Payment.ExpenditureCategory and the StartTime
        /// to EndTime window. All four values are sent on every call, and how each one filters is
        /// decided by Payments_Select.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payments_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
            new SqlParameter("@OrderStatus",this.Payment.OrderStatus)
            ,new SqlParameter("@StartTime",this.StartTime)
            ,new SqlParameter("@EndTime",this.EndTime)
            ,new SqlParameter("@ExpenditureCategory",this.Payment.ExpenditureCategory)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Loads a payment by Payment.PaymentID and returns the helper's DataSet unchanged; the
        /// caller reads its tables.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@PaymentID", this.Payment.PaymentID)
                };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// The only method that does not read Payment, so it works before Payment is assigned. It
        /// uses the Run overload that takes no parameters.
        /// </summary>
        public DataSet GetLatest()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_Select_Latest.ToString();
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString);
        }

        /// <summary>
        /// Same pattern as Get but keyed on Payment.PaymentNo instead of PaymentID.
        /// </summary>
        public DataSet GetByCode()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_Select_byCode.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@PaymentNo", this.Payment.PaymentNo)
                };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        public void UpdateAudit() {
            this.StoredProcedureName = StoredProcedure.Name.Payment_UpdateAudit.ToString();
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@PaymentID",this.Payment.PaymentID)
                ,new SqlParameter("@AuditStatus",this.Payment.OrderStatus)
                ,new SqlParameter("@Audit",this.Payment.Audit)
                ,new SqlParameter("@AuditTime",this.Payment.AuditTime)
                };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Sends 9 cashier-side fields. This includes BankStatementID, which Update does not send.
        /// Fields outside this list are not passed to Payment_UpdatePayment.
        /// </summary>
        public void UpdatePayment() {
            this.StoredProcedureName = StoredProcedure.Name.Payment_UpdatePayment.ToString();
            SqlParameter[] parameters = new SqlParameter[] 
            {
                new SqlParameter("@PaymentID", this.Payment.PaymentID)
                ,new SqlParameter("@OrderStatus", this.Payment.OrderStatus)
                ,new SqlParameter("@Cashier", this.Payment.Cashier)                
                ,new SqlParameter("@TransferTime", this.Payment.TransferTime)
                ,new SqlParameter("@PaymentAccount", this.Payment.PaymentAccount)
                ,new SqlParameter("@Amount", this.Payment.Amount)
                ,new SqlParameter("@PaymentDate",this.Payment.PaymentDate)
                ,new SqlParameter("@BankStatementID",this.Payment.BankStatementID)
                ,new SqlParameter("@OtherSide",this.Payment.OtherSide)
                };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Needs only Payment.PaymentID. What changes in the row is decided by
        /// Payment_UpdateToDraft.
        /// </summary>
        public void UpdateToDraft()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_UpdateToDraft.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@PaymentID", this.Payment.PaymentID)
                };
            DataBaseHelper db= new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Unlike the other methods, this passes no ConnectionString. It assigns the parameters to
        /// the helper's Parameters property and calls the parameterless Run, so the connection used
        /// is up to DataBaseHelper. Any result of Run is not used.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Payment_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@PaymentID",this.Payment.PaymentID)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.Parameters = parameters;
            db.Run();
        }

    
    
    }
}
