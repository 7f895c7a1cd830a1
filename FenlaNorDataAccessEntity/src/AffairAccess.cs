/*
 * Wraps the affair stored procedures. The caller fills the public properties, then calls one
 * method. That method names its procedure from the StoredProcedure.Name enum, copies the needed
 * property values into a fresh SqlParameter array and hands both to a new DataBaseHelper. Reads
 * return the helper's DataSet, and writes ignore any result. StoredProcedureName is overwritten at
 * the start of every method, so calls can come in any order. Each method reads only its own
 * properties and throws a NullReferenceException if the object it reads from (Affair or
 * AffairPerson) is unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class AffairAccess : DataAccessBase
    {
        /// <summary>
        /// Source of every column for Update and the key for Get, Delete and UpdateComplete.
        /// </summary>
        public Affair Affair { get; set; }
        /// <summary>
        /// Only its EndUserID (read by Gets and Gets2) and its AffairID (read by GetAffairPerson)
        /// are used.
        /// </summary>
        public AffairPerson AffairPerson { get; set; }
        /// <summary>
        /// Lower bound of the window for Gets and GetsByDepartment. If left unset it stays
        /// DateTime.MinValue, which is below the lowest value a SQL Server datetime parameter
        /// accepts, so set it before those calls.
        /// </summary>
        public DateTime FromDate { get; set; }
        /// <summary>
        /// Upper bound of the same window. It has the same DateTime.MinValue default when not set.
        /// </summary>
        public DateTime ToDate { get; set; }
        /// <summary>
        /// Read only by GetsByDepartment, which does not touch Affair or AffairPerson.
        /// </summary>
        public string DepartmentID { get; set; }
        /// <summary>
        /// Sent as one string parameter with Update. No format is checked and no splitting happens
        /// in this class.
        /// </summary>
        public string AffairPersonIDs { get; set; }

        public AffairAccess() { }

        /// <summary>
        /// Sends all twelve Affair columns plus AffairPersonIDs through RunScalar and discards the
        /// scalar result.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affair_Update.ToString();
            // These parameter names use the Affairs prefix (@AffairsID, @AffairsName), while Get
            // and Delete use @AffairID. Each name must match the procedure's declared parameter
            // exactly.
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@AffairsID", this.Affair.AffairID),
                                    new SqlParameter("@AffairsName", this.Affair.AffairName),
                                    new SqlParameter("@AffairsContent", this.Affair.AffairContent),
                                    new SqlParameter("@StartDate", this.Affair.StartDate),
                                    new SqlParameter("@EndDate", this.Affair.EndDate),
                                    new SqlParameter("@IsImportant", this.Affair.IsImportant),
                                    new SqlParameter("@IsUrgent", this.Affair.IsUrgent),
                                    new SqlParameter("@Creator", this.Affair.Creator),
                                    new SqlParameter("@CreateTime", this.Affair.CreateTime),
                                    new SqlParameter("@Modifier", this.Affair.Modifier),
                                    new SqlParameter("@ModifyTime", this.Affair.ModifyTime),
                                    new SqlParameter("@IsComplete", this.Affair.IsComplete),
                                    new SqlParameter("@AffairPersonIDs", this.AffairPersonIDs)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Lists affairs for AffairPerson.EndUserID inside the FromDate–ToDate window. It works
        /// like GetsByDepartment, but filters by user instead of department.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affairs_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@EndUserID", this.AffairPerson.EndUserID),
                new SqlParameter("@FromDate", this.FromDate),
                new SqlParameter("@ToDate", this.ToDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Uses the same user filter as Gets but sends no date bounds, so FromDate and ToDate are
        /// not read.
        /// </summary>
        public DataSet Gets2()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affairs_Select2.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@EndUserID", this.AffairPerson.EndUserID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }


        /// <summary>
        /// Needs DepartmentID, FromDate and ToDate. Affair and AffairPerson may stay null for this
        /// call.
        /// </summary>
        public DataSet GetsByDepartment()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affairs_Select_byDepartment.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@DepartmentID", this.DepartmentID),
                new SqlParameter("@FromDate", this.FromDate),
                new SqlParameter("@ToDate", this.ToDate)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns one affair selected by Affair.AffairID.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affair_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@AffairID", this.Affair.AffairID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }

        /// <summary>
        /// Reads AffairPerson.AffairID, not Affair.AffairID. AffairPerson must therefore be set
        /// even when Affair already holds the same key.
        /// </summary>
        public DataSet GetAffairPerson()
        {
            this.StoredProcedureName = StoredProcedure.Name.AffairPersons_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@AffairID", this.AffairPerson.AffairID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }

        /// <summary>
        /// Unlike the reads and Update, this passes the parameters through the Parameters property
        /// and calls Run() with no arguments. This object's ConnectionString is not handed to the
        /// helper on this path.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affair_Delete.ToString(); 
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@AffairID", this.Affair.AffairID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
        /// <summary>
        /// Writes only the completion flag and the modifier stamp, leaving the other columns to
        /// Update. It uses the same Parameters-then-Run() route as Delete.
        /// </summary>
        public void UpdateComplete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Affair_Complete.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@AffairID", this.Affair.AffairID),
                new SqlParameter("@IsComplete", this.Affair.IsComplete),
                new SqlParameter("@Modifier", this.Affair.Modifier),
                new SqlParameter("@ModifyTime", this.Affair.ModifyTime)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
    }
}
