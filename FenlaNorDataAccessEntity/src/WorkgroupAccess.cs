/*
 * Maps workgroups to stored procedures through the Workgroup property. Update writes its five
 * fields, GetAll lists by owner, GetByID and GetByType look up by id or type, and Delete removes
 * one group. Each method stores the procedure name in the inherited StoredProcedureName and builds
 * a new DataBaseHelper. Delete sets the helper's Parameters property and calls the parameterless
 * Run, while the others pass the inherited ConnectionString. Workgroup must be assigned before any
 * call.
 */
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class WorkgroupAccess:DataAccessBase
    {
        /// <summary>
        /// Only the members a method sends need values. For example, GetAll reads OwnerID alone.
        /// </summary>
        public FenlaNor.Common.Workgroup Workgroup { get; set; }

        public WorkgroupAccess()
        {
        }

        public void Update()
        {
            // WorkgroupMember is sent as one value. Any splitting of the member list happens
            // outside this method.
            this.StoredProcedureName = StoredProcedure.Name.WorkGroup_Update.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@WorkgroupID", this.Workgroup.WorkgroupID),
                new System.Data.SqlClient.SqlParameter("@WorkgroupName", this.Workgroup.WorkgroupName),
                new System.Data.SqlClient.SqlParameter("@WorkgroupType", this.Workgroup.WorkgroupType),
                new System.Data.SqlClient.SqlParameter("@OwnerID", this.Workgroup.OwnerID),
                new System.Data.SqlClient.SqlParameter("@WorkgroupMember", this.Workgroup.WorkgroupMember)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The scalar result is dropped, so the caller gets nothing back from the write.
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public DataSet GetAll()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkGroups_Select.ToString();
            // Filters by OwnerID only.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@OwnerID", this.Workgroup.OwnerID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet GetByID()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkGroup_Select_byID.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@WorkgroupID", this.Workgroup.WorkgroupID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet GetByType()
        {
            // GetByType calls the procedure named Workgroups_Select_All, filtered by
            // WorkgroupType.
            this.StoredProcedureName = StoredProcedure.Name.Workgroups_Select_All.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@WorkgroupType", this.Workgroup.WorkgroupType)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.WorkGroup_Delete.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@WorkgroupID", this.Workgroup.WorkgroupID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Parameters go through the helper's property, and Run takes no arguments, so this
            // class's ConnectionString is not passed here. The result of Run is discarded.
            dbHelper.Parameters = parameters;
            dbHelper.Run();
        }
    }
}
