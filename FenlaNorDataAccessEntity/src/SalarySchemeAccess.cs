/*
 * Stores, reads, lists and deletes salary schemes through stored procedures. Update copies the
 * scheme's ID, name, the numbered SI01 to SI25 and CI01 to CI25 values, and the creator and
 * modifier stamps into @-named parameters. Get and Delete send only SalarySchemeID, and Gets sends
 * none. Each method names its procedure through the inherited StoredProcedureName and runs it with
 * a new DataBaseHelper.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class SalarySchemeAccess:DataAccessBase
    {
        #region Property		
        /// <summary>
        /// Read by Update, Get and Delete; Gets runs without it, so it may be null when listing.
        /// </summary>
        public SalaryScheme SalaryScheme { get; set; }
        #endregion 

        #region Constructor		
        /// <summary>
        /// Adds nothing to the base constructor; SalaryScheme stays null until the caller sets it.
        /// </summary>
        public SalarySchemeAccess() : base() { }      
        #endregion    
	
	    
        #region Public Method		
        public void Update()
        {
            // Sends the whole scheme at once, so a partly filled SalaryScheme still passes its
            // unset fields with whatever default values they hold.
            StoredProcedureName = StoredProcedure.Name.SalaryScheme_Update.ToString();

            // Parameter names match property names one to one, e.g. SalaryScheme.SI07 goes out as
            // @SI07; keep that pairing when adding or removing a numbered field, since nothing in
            // this method checks the names.
            SqlParameter[] sqlParameter =
            { 
                new SqlParameter("@SalarySchemeID",SalaryScheme.SalarySchemeID), 
                new SqlParameter("@SalarySchemeName",SalaryScheme.SalarySchemeName), 
                new SqlParameter("@SI01",SalaryScheme.SI01), 
                new SqlParameter("@SI02",SalaryScheme.SI02), 
                new SqlParameter("@SI03",SalaryScheme.SI03), 
                new SqlParameter("@SI04",SalaryScheme.SI04), 
                new SqlParameter("@SI05",SalaryScheme.SI05), 
                new SqlParameter("@SI06",SalaryScheme.SI06), 
                new SqlParameter("@SI07",SalaryScheme.SI07), 
                new SqlParameter("@SI08",SalaryScheme.SI08), 
                new SqlParameter("@SI09",SalaryScheme.SI09), 
                new SqlParameter("@SI10",SalaryScheme.SI10), 
                new SqlParameter("@SI11",SalaryScheme.SI11), 
                new SqlParameter("@SI12",SalaryScheme.SI12), 
                new SqlParameter("@SI13",SalaryScheme.SI13), 
                new SqlParameter("@SI14",SalaryScheme.SI14), 
                new SqlParameter("@SI15",SalaryScheme.SI15), 
                new SqlParameter("@SI16",SalaryScheme.SI16), 
                new SqlParameter("@SI17",SalaryScheme.SI17), 
                new SqlParameter("@SI18",SalaryScheme.SI18), 
                new SqlParameter("@SI19",SalaryScheme.SI19), 
                new SqlParameter("@SI20",SalaryScheme.SI20), 
                new SqlParameter("@SI21",SalaryScheme.SI21), 
                new SqlParameter("@SI22",SalaryScheme.SI22), 
                new SqlParameter("@SI23",SalaryScheme.SI23), 
                new SqlParameter("@SI24",SalaryScheme.SI24), 
                new SqlParameter("@SI25",SalaryScheme.SI25), 
               
                new SqlParameter("@CI01",SalaryScheme.CI01), 
                new SqlParameter("@CI02",SalaryScheme.CI02), 
                new SqlParameter("@CI03",SalaryScheme.CI03), 
                new SqlParameter("@CI04",SalaryScheme.CI04), 
                new SqlParameter("@CI05",SalaryScheme.CI05), 
                new SqlParameter("@CI06",SalaryScheme.CI06), 
                new SqlParameter("@CI07",SalaryScheme.CI07), 
                new SqlParameter("@CI08",SalaryScheme.CI08), 
                new SqlParameter("@CI09",SalaryScheme.CI09), 
                new SqlParameter("@CI10",SalaryScheme.CI10), 
                new SqlParameter("@CI11",SalaryScheme.CI11), 
                new SqlParameter("@CI12",SalaryScheme.CI12), 
                new SqlParameter("@CI13",SalaryScheme.CI13), 
                new SqlParameter("@CI14",SalaryScheme.CI14), 
                new SqlParameter("@CI15",SalaryScheme.CI15), 
                new SqlParameter("@CI16",SalaryScheme.CI16), 
                new SqlParameter("@CI17",SalaryScheme.CI17), 
                new SqlParameter("@CI18",SalaryScheme.CI18), 
                new SqlParameter("@CI19",SalaryScheme.CI19), 
                new SqlParameter("@CI20",SalaryScheme.CI20), 
                new SqlParameter("@CI21",SalaryScheme.CI21), 
                new SqlParameter("@CI22",SalaryScheme.CI22), 
                new SqlParameter("@CI23",SalaryScheme.CI23), 
                new SqlParameter("@CI24",SalaryScheme.CI24), 
                new SqlParameter("@CI25",SalaryScheme.CI25), 
                
                new SqlParameter("@Creator",SalaryScheme.Creator), 
                new SqlParameter("@CreateTime",SalaryScheme.CreateTime), 
                new SqlParameter("@Modifier",SalaryScheme.Modifier), 
                new SqlParameter("@ModifyTime",SalaryScheme.ModifyTime)
            };

            // The procedure runs once with all parameters, and nothing is returned to the caller.
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Reads one scheme by SalarySchemeID and returns Run's DataSet unchanged, without checking
        /// whether any row came back.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryScheme_Select.ToString();

            SqlParameter[] sqlParameter =
            {
                new SqlParameter("@SalarySchemeID",SalaryScheme.SalarySchemeID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Uses the Run overload that takes only the connection string, so no filter is sent and
        /// the result depends on the procedure alone.
        /// </summary>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SalarySchemes_Select.ToString();

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString);
        }
        /// <summary>
        /// Deletes by SalarySchemeID, but passes the parameters through the Parameters property and
        /// calls the parameterless Run, so this object's ConnectionString is not handed over here;
        /// nothing is returned.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SalaryScheme_Delete.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@SalarySchemeID", SalaryScheme.SalarySchemeID)                     
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.Parameters = sqlParameter;
            dbh.Run();
        }
        #endregion

    }
}
