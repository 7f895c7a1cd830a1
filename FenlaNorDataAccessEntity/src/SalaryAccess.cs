/*
 * Reads and writes salary records through stored procedures. The caller sets the inputs and calls
 * one method, which names its procedure in the inherited StoredProcedureName, builds named
 * SqlParameters and runs them through a fresh DataBaseHelper. Three inputs take part: Salary is
 * read by every method, SalaryDate only by Gets, and Staff only by UpdatePayment. Queries return
 * the helper's DataSet, while writes call RunScalar and ignore its result. Update, UpdateStatus
 * and UpdatePayment each send a different slice of the record, so a field absent from one call's
 * list is not passed by that call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using System.Data.Sql;

namespace FenlaNor.DataAccess.Entity
{
    public class SalaryAccess : DataAccessBase
    {
        /// <summary>
        /// Read by every method here, so it must be assigned first or building the parameter array
        /// throws NullReferenceException.
        /// </summary>
        public Salary Salary { get; set; }
        /// <summary>
        /// Only UpdatePayment reads this, for EmployeeName; every other method works with Staff
        /// left null.
        /// </summary>
        public Staff Staff { get; set; }
        /// <summary>
        /// Used only by Gets. An unset value is DateTime.MinValue and is still sent.
        /// </summary>
        public DateTime SalaryDate { get; set; }
        public SalaryAccess()
        { 
        }

        /// <summary>
        /// Sends Salary.StaffID, Salary.SalaryMonth and SalaryDate on every call. How an empty or
        /// default value among them is treated is up to Salarys_Select.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salarys_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@StaffID",this.Salary.StaffID)
                ,new SqlParameter("@SalaryMonth",this.Salary.SalaryMonth)
                                 ,new SqlParameter("@SalaryDate",this.SalaryDate)
                
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Narrower query than Gets: filters by Salary.SalaryMonth alone, through Salarys_Select2.
        /// </summary>
        public DataSet Gets2()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salarys_Select2.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@SalaryMonth",this.Salary.SalaryMonth)
                
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        

        /// <summary>
        /// Loads one salary record by Salary.SalaryID; only that field needs a value.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salary_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@SalaryID",this.Salary.SalaryID)};
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString,parameters);
        }

        /// <summary>
        /// 更新工资
        /// </summary>
        public void Update()
        {
            // Sends 61 parameters. These are SalaryID, SalaryMonth and StaffID; 25 SI fields (SI01
            // to SI25) and 25 CI fields (CI01 to CI25); then Remark, Creator, CreateTime, Audit,
            // AuditTime, both expenditure categories and PaymentDate, for 3 + 50 + 8 = 61. Adding
            // an item means changing the Salary entity, this list and Salary_Update together,
            // since each parameter name must match the procedure. AuditStatus, PaymentStatus,
            // RealWages and the payer fields are not in this list; UpdateStatus and UpdatePayment
            // send them.
            this.StoredProcedureName = StoredProcedure.Name.Salary_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@SalaryID",this.Salary.SalaryID)
            
            ,new SqlParameter("@SalaryMonth",this.Salary.SalaryMonth)
            
            ,new SqlParameter("@StaffID",this.Salary.StaffID)
            
            ,new SqlParameter("@SI01",this.Salary.SI01)
            ,new SqlParameter("@SI02",this.Salary.SI02)
            ,new SqlParameter("@SI03",this.Salary.SI03)
            ,new SqlParameter("@SI04",this.Salary.SI04)
            ,new SqlParameter("@SI05",this.Salary.SI05)
            ,new SqlParameter("@SI06",this.Salary.SI06)
            ,new SqlParameter("@SI07",this.Salary.SI07)
            ,new SqlParameter("@SI08",this.Salary.SI08)
            ,new SqlParameter("@SI09",this.Salary.SI09)
            ,new SqlParameter("@SI10",this.Salary.SI10)
            ,new SqlParameter("@SI11",this.Salary.SI11)
            ,new SqlParameter("@SI12",this.Salary.SI12)
            ,new SqlParameter("@SI13",this.Salary.SI13)
            ,new SqlParameter("@SI14",this.Salary.SI14)
            ,new SqlParameter("@SI15",this.Salary.SI15)
            ,new SqlParameter("@SI16",this.Salary.SI16)
            ,new SqlParameter("@SI17",this.Salary.SI17)
            ,new SqlParameter("@SI18",this.Salary.SI18)
            ,new SqlParameter("@SI19",this.Salary.SI19)
            ,new SqlParameter("@SI20",this.Salary.SI20)
            ,new SqlParameter("@SI21",this.Salary.SI21)
            ,new SqlParameter("@SI22",this.Salary.SI22)
            ,new SqlParameter("@SI23",this.Salary.SI23)
            ,new SqlParameter("@SI24",this.Salary.SI24)
            ,new SqlParameter("@SI25",this.Salary.SI25)
            
            ,new SqlParameter("@CI01",this.Salary.CI01)
            ,new SqlParameter("@CI02",this.Salary.CI02)
            ,new SqlParameter("@CI03",this.Salary.CI03)
            ,new SqlParameter("@CI04",this.Salary.CI04)
            ,new SqlParameter("@CI05",this.Salary.CI05)
            ,new SqlParameter("@CI06",this.Salary.CI06)
            ,new SqlParameter("@CI07",this.Salary.CI07)
            ,new SqlParameter("@CI08",this.Salary.CI08)
            ,new SqlParameter("@CI09",this.Salary.CI09)
            ,new SqlParameter("@CI10",this.Salary.CI10)
            ,new SqlParameter("@CI11",this.Salary.CI11)
            ,new SqlParameter("@CI12",this.Salary.CI12)
            ,new SqlParameter("@CI13",this.Salary.CI13)
            ,new SqlParameter("@CI14",this.Salary.CI14)
            ,new SqlParameter("@CI15",this.Salary.CI15)
            ,new SqlParameter("@CI16",this.Salary.CI16)
            ,new SqlParameter("@CI17",this.Salary.CI17)
            ,new SqlParameter("@CI18",this.Salary.CI18)
            ,new SqlParameter("@CI19",this.Salary.CI19)
            ,new SqlParameter("@CI20",this.Salary.CI20)
            ,new SqlParameter("@CI21",this.Salary.CI21)
            ,new SqlParameter("@CI22",this.Salary.CI22)
            ,new SqlParameter("@CI23",this.Salary.CI23)
            ,new SqlParameter("@CI24",this.Salary.CI24)
            ,new SqlParameter("@CI25",this.Salary.CI25)
            ,new SqlParameter("@Remark",this.Salary.Remark)
            
            ,new SqlParameter("@Creator",this.Salary.Creator)
            ,new SqlParameter("@CreateTime",this.Salary.CreateTime)
            ,new SqlParameter("@Audit",this.Salary.Audit)
            ,new SqlParameter("@AuditTime",this.Salary.AuditTime)
                  ,new SqlParameter("@ExpenditureCategory",this.Salary.ExpenditureCategory)
            ,new SqlParameter("@ExpenditureSubcategory",this.Salary.ExpenditureSubcategory)
              ,new SqlParameter("@PaymentDate",this.Salary.PaymentDate)

            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            // The result of RunScalar is discarded.
            db.RunScalar(ConnectionString,parameters);
        }

        /// <summary>
        /// Deletes by Salary.SalaryID. It uses the Parameters property and the parameterless Run,
        /// so the connection comes from DataBaseHelper rather than ConnectionString. Any result is
        /// not used.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salary_Delete.ToString();
            SqlParameter[] parameters=new SqlParameter[]{new SqlParameter("@SalaryID",this.Salary.SalaryID)};
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            db.Parameters = parameters;
            db.Run();

        }

        public void UpdateStatus()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salary_UpdateStatus.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@SalaryID",this.Salary.SalaryID)
                ,new SqlParameter("@AuditStatus",this.Salary.AuditStatus)
                ,new SqlParameter("@Audit",this.Salary.Audit)
                ,new SqlParameter("@AuditTime",this.Salary.AuditTime)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Records the payout of one salary. It sends PaymentStatus, RealWages, Payer, PayTime,
        /// PaymentAccount and BankStatementID from Salary, plus Staff.EmployeeName. Both Salary and
        /// Staff must be set; a null Staff throws before any database call.
        /// </summary>
        public void UpdatePayment()
        {
            this.StoredProcedureName = StoredProcedure.Name.Salary_UpdatePayment.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@SalaryID",this.Salary.SalaryID)
                ,new SqlParameter("@PaymentStatus",this.Salary.PaymentStatus)
                ,new SqlParameter("@RealWages",this.Salary.RealWages)
                ,new SqlParameter("@Payer",this.Salary.Payer)
                ,new SqlParameter("@PayTime",this.Salary.PayTime)
                ,new SqlParameter("@PaymentAccount",this.Salary.PaymentAccount)
                ,new SqlParameter("@BankStatementID",this.Salary.BankStatementID)
                ,new SqlParameter("@EmployeeName",this.Staff.EmployeeName)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }


    }
}
