/*
 * Stores and reads per-user links through four stored procedures, keyed either by UsefulLinkID or
 * by EndUserID. Each method names its procedure, builds parameters from the single UsefulLink
 * property and runs them through a new DataBaseHelper. UsefulLink must therefore be assigned
 * before any call.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class UsefulLinkAccess : DataAccessBase
    {
        /// <summary>
        /// Update reads all five fields. Get and Delete read only UsefulLinkID, and Gets reads only
        /// EndUserID.
        /// </summary>
        public UsefulLink UsefulLink { get; set; }

        public UsefulLinkAccess() { }

        /// <summary>
        /// Writes ID, owner, LinkNo, title and content in one RunScalar call and drops the returned
        /// value.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.UsefulLink_Update.ToString();
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@UsefulLinkID", this.UsefulLink.UsefulLinkID),
                                    new SqlParameter("@EndUserID", this.UsefulLink.EndUserID),
                                    new SqlParameter("@LinkNo", this.UsefulLink.LinkNo),
                                    new SqlParameter("@LinkTitle", this.UsefulLink.LinkTitle),
                                    new SqlParameter("@LinkContent", this.UsefulLink.LinkContent)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns the link with this UsefulLinkID as a DataSet.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.UsefulLink_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@UsefulLinkID", this.UsefulLink.UsefulLinkID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }

        /// <summary>
        /// Lists links for UsefulLink.EndUserID. The other fields of UsefulLink are not read here.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.UsefulLinks_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@EndUserID", this.UsefulLink.EndUserID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Goes through the Parameters property and Run() without arguments, so unlike the other
        /// three methods, ConnectionString is not passed.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.UsefulLink_Delete.ToString(); 
            SqlParameter[] parameters =
			new SqlParameter[] {
                new SqlParameter("@UsefulLinkID", this.UsefulLink.UsefulLinkID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
    }
}
