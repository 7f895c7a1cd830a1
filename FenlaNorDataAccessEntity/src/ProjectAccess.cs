/*
 * Reads and updates projects, their adjustments, customers and end users, and checks view
 * permissions, by calling stored procedures through DataBaseHelper. Every method reads the Project
 * entity set on this object, so it must be assigned first. The extra string properties supply
 * inputs that the entity does not carry. Each call overwrites the inherited StoredProcedureName,
 * builds an exact-size parameter array and runs it with the inherited ConnectionString, returning
 * the DataSet for reads and nothing for writes.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class ProjectAccess : DataAccessBase
    {
        public ProjectAccess() : base()
        { }

        public Project Project { get; set; }
        public string CustomerIDs { get; set; }
        /// <summary>
        /// Read only by EndUserUpdate.
        /// </summary>
        public string EndUserIDs { get; set; }
        public string CurrentUserID { get; set; }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Project_Update.ToString();

            // Fourteen slots: thirteen come from Project and the last from CustomerIDs. If a field
            // is added, the array size must grow with it, or the new assignment throws
            // IndexOutOfRangeException.
            SqlParameter[] Parameters = new SqlParameter[14];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);
            Parameters[1] = new SqlParameter("@ProjectName", Project.ProjectName);
            Parameters[2] = new SqlParameter("@DepartmentID", Project.DepartmentID);
            Parameters[3] = new SqlParameter("@ProjectContent", Project.ProjectContent);
            Parameters[4] = new SqlParameter("@CoDepartments", Project.CoDepartments);
            Parameters[5] = new SqlParameter("@ProjectLeader", Project.ProjectLeader);
            Parameters[6] = new SqlParameter("@ProjectTeamMembers", Project.ProjectTeamMembers);
            Parameters[7] = new SqlParameter("@StartDate", Project.StartDate);
            Parameters[8] = new SqlParameter("@EndDate", Project.EndDate);
            Parameters[9] = new SqlParameter("@Creator", Project.Creator);
            Parameters[10] = new SqlParameter("@CreateTime", Project.CreateTime);
            Parameters[11] = new SqlParameter("@Modifier", Project.Modifier);
            Parameters[12] = new SqlParameter("@ModifyTime", Project.ModifyTime);
            Parameters[13] = new SqlParameter("@CustomerIDs", CustomerIDs);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        /// <summary>
        /// Sends only the ID, CompletionDegree and the Creator/CreateTime pair, so other Project
        /// fields are ignored; Creator and CreateTime are taken from the entity at call time rather
        /// than stamped here.
        /// </summary>
        public void UpdateDegree()
        {
            StoredProcedureName = StoredProcedure.Name.Project_Update_Degree.ToString();

            SqlParameter[] Parameters = new SqlParameter[4];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);
            // SqlParameter infers the SQL type from the runtime value of CompletionDegree, so
            // changing that property's type changes what the procedure receives.
            Parameters[1] = new SqlParameter("@CompletionDegree", Project.CompletionDegree);
            Parameters[2] = new SqlParameter("@Creator", Project.Creator);
            Parameters[3] = new SqlParameter("@CreateTime", Project.CreateTime);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        /// <summary>
        /// Keyed by ProjectID alone, as are Get, CustomerGets, EndUserGets and Delete.
        /// </summary>
        public DataSet AdjustGets()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectAdjusts_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Project_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Projects_Select.ToString();

            // The search inputs are name, leader, date range and the current user. The procedure
            // receives them as given, nulls included, and this method does no filtering of its
            // own.
            SqlParameter[] Parameters = new SqlParameter[5];
            Parameters[0] = new SqlParameter("@ProjectName", Project.ProjectName);
            Parameters[1] = new SqlParameter("@ProjectLeader", Project.ProjectLeader);
            Parameters[2] = new SqlParameter("@StartDate", Project.StartDate);
            Parameters[3] = new SqlParameter("@EndDate", Project.EndDate);
            Parameters[4] = new SqlParameter("@CurrentUserID", CurrentUserID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet CustomerGets()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectCustomers_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        /// <summary>
        /// 验证当前用户是否有项目的查看权限
        /// </summary>
        /// <returns></returns>
        public DataSet GetPermission1()
        {
            // Returns the procedure's rows rather than a boolean, so callers must read the
            // DataSet's content to decide whether access is allowed.
            StoredProcedureName = StoredProcedure.Name.Project_Select_Permission1.ToString();

            SqlParameter[] Parameters = new SqlParameter[2];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);
            Parameters[1] = new SqlParameter("@CurrentUserID", CurrentUserID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        /// <summary>
        /// 验证当前用户是否有客户相关的查看权限
        /// </summary>
        /// <returns></returns>
        public DataSet GetPermission2()
        {
            // Takes the same inputs as GetPermission1; only the procedure differs.
            StoredProcedureName = StoredProcedure.Name.Project_Select_Permission2.ToString();

            SqlParameter[] Parameters = new SqlParameter[2];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);
            Parameters[1] = new SqlParameter("@CurrentUserID", CurrentUserID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet EndUserGets()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectEndUsers_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        /// <summary>
        /// Writes the end-user list for one project in a single call, using EndUserIDs rather than
        /// any field of Project.
        /// </summary>
        public void EndUserUpdate()
        {
            StoredProcedureName = StoredProcedure.Name.ProjectEndUser_Update.ToString();

            SqlParameter[] Parameters = new SqlParameter[2];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);
            Parameters[1] = new SqlParameter("@EndUserIDs", EndUserIDs);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Project_Delete.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ProjectID", Project.ProjectID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // The parameters are assigned to the helper's property and the parameterless Run is
            // called, without passing ConnectionString.
            dataBaseHelper.Parameters = Parameters;
            dataBaseHelper.Run();
        }
    }
}
