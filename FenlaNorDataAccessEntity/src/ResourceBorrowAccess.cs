/*
 * Stores and reads borrow records for a resource through stored procedures. The caller assigns
 * ResourceBorrow, then each method stores a procedure name in the inherited StoredProcedureName,
 * copies the needed fields into named SqlParameters and runs them through a new DataBaseHelper.
 * Lending and returning are separate calls with different field sets: LendResource sends the whole
 * record, ReturnResource only the return side. Lookups go by ResourceID in Gets and GetLatest, and
 * by ResourceBorrowID in Get. Every method reads ResourceBorrow, so calling one before it is set
 * throws NullReferenceException.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;
using System.Data.Sql;

namespace FenlaNor.DataAccess.Entity
{
    public class ResourceBorrowAccess : DataAccessBase
    {
        /// <summary>
        /// Shared input of all methods. It is read when each method runs and is never assigned by
        /// this class.
        /// </summary>
        public ResourceBorrow ResourceBorrow { get; set; }
        public ResourceBorrowAccess()
        { 
        }

        /// <summary>
        /// Edits a borrow keyed by ResourceBorrowID with 7 fields. ResourceID, Creator, CreateTime
        /// and the returner fields are not part of this call.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_Update.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ResourceBorrowID",this.ResourceBorrow.ResourceBorrowID)
                ,new SqlParameter("@Borrower",this.ResourceBorrow.Borrower)
                ,new SqlParameter("@LendTime",this.ResourceBorrow.LendTime)
                ,new SqlParameter("@ReturnTime",this.ResourceBorrow.ReturnTime)
                ,new SqlParameter("@Remark",this.ResourceBorrow.Remark)
                ,new SqlParameter("@Modifier",this.ResourceBorrow.Modifier)
                ,new SqlParameter("@ModifyTime",this.ResourceBorrow.ModifyTime)
            };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            // Any value RunScalar returns is discarded.
            db.RunScalar(ConnectionString,parameters);
        }

        /// <summary>
        /// Sends all 12 fields, both IDs included, through ResourceBorrow_Out. ReturnTime and
        /// ReturnerTime are separate fields, and both are sent here as well as in ReturnResource.
        /// </summary>
        public void LendResource()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_Out.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                 new SqlParameter("@ResourceBorrowID",this.ResourceBorrow.ResourceBorrowID)
                 ,new SqlParameter("@ResourceID",this.ResourceBorrow.ResourceID)
                 ,new SqlParameter("@Borrower",this.ResourceBorrow.Borrower)
                ,new SqlParameter("@LendTime",this.ResourceBorrow.LendTime)
                ,new SqlParameter("@ReturnTime",this.ResourceBorrow.ReturnTime)
                ,new SqlParameter("@Remark",this.ResourceBorrow.Remark)
                ,new SqlParameter("@Creator",this.ResourceBorrow.Creator)
                ,new SqlParameter("@CreateTime",this.ResourceBorrow.CreateTime)
                ,new SqlParameter("@Modifier",this.ResourceBorrow.Modifier)
                ,new SqlParameter("@ModifyTime",this.ResourceBorrow.ModifyTime)
                ,new SqlParameter("@Returner",this.ResourceBorrow.Returner)
                ,new SqlParameter("@ReturnerTime",this.ResourceBorrow.ReturnerTime)
            };
            DataBaseHelper db= new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString,parameters);
        }

        /// <summary>
        /// Sends 6 fields to close a borrow: the two IDs, ReturnTime, Remark, Returner and
        /// ReturnerTime. Borrower and LendTime are not passed, so ResourceBorrow_In does not
        /// receive them from this call.
        /// </summary>
        public void ReturnResource()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_In.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                 new SqlParameter("@ResourceBorrowID",this.ResourceBorrow.ResourceBorrowID)
                 ,new SqlParameter("@ResourceID",this.ResourceBorrow.ResourceID)
                 ,new SqlParameter("@ReturnTime",this.ResourceBorrow.ReturnTime)
                ,new SqlParameter("@Remark",this.ResourceBorrow.Remark)
             ,new SqlParameter("@Returner",this.ResourceBorrow.Returner)
                ,new SqlParameter("@ReturnerTime",this.ResourceBorrow.ReturnerTime)
            };
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            db.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// Takes ResourceBorrow.ResourceID, not a borrow ID. Which row counts as latest is decided
        /// by ResourceBorrow_Select_Latest.
        /// </summary>
        public DataSet GetLatest()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_Select_Latest.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ResourceID",this.ResourceBorrow.ResourceID)};
            DataBaseHelper db = new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Looks up one borrow by ResourceBorrowID alone, so only that field needs a value.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ResourceBorrowID",this.ResourceBorrow.ResourceBorrowID)
            };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString,parameters);
        }

        /// <summary>
        /// Same input as GetLatest, ResourceBorrow.ResourceID, but runs the list procedure
        /// ResourceBorrows_Select.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrows_Select.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@ResourceID",this.ResourceBorrow.ResourceID)
            };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            return db.Run(ConnectionString,parameters);
        }

        /// <summary>
        /// Sends both ResourceBorrowID and ResourceID. It sets the helper's Parameters property and
        /// calls Run with no connection string, leaving the connection to DataBaseHelper; any
        /// result is not used.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.ResourceBorrow_Delete.ToString();
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ResourceBorrowID",this.ResourceBorrow.ResourceBorrowID), 
            new SqlParameter("@ResourceID",this.ResourceBorrow.ResourceID)                
                                                          
                
            };
            DataBaseHelper db=new DataBaseHelper(this.StoredProcedureName);
            db.Parameters = parameters;
            db.Run();
        }


    

    }
}
