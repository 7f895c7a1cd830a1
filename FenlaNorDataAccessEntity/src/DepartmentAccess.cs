/*
 * Reads and maintains departments linked by ParentID by calling stored procedures through
 * DataBaseHelper. Each method sets the inherited StoredProcedureName, builds parameters from the
 * Department entity held in this object, and runs the procedure with the inherited
 * ConnectionString. Every method except GetAll reads Department, so it must be assigned first.
 * Reads return the helper's DataSet, Update and InsertRoot go through RunScalar, and Delete hands
 * its parameters to the helper's Parameters property before a parameterless Run.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class DepartmentAccess : DataAccessBase
    {
        /// <summary>
        /// Backing field for Department; it stays null until a caller assigns one, and every method
        /// but GetAll dereferences it.
        /// </summary>
        private Department _department;

        public Department Department
        {
            get { return _department; }
            set { _department = value; }
        }

        public DepartmentAccess() : base()
        { }

        /// <summary>
        /// 获取部门信息
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Department_Select.ToString();

            DataSet dataSet;

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@DepartmentID", Department.DepartmentID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataSet = dataBaseHelper.Run(ConnectionString, Parameters);

            return dataSet;
        }

        /// <summary>
        /// 获取顶级部门
        /// </summary>
        public DataSet GetRoot()
        {
            // Only ParentID is sent, so the caller chooses which level comes back by setting
            // Department.ParentID before the call.
            StoredProcedureName = StoredProcedure.Name.Department_Root_Select.ToString();

            DataSet dataSet;

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ParentID", Department.ParentID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataSet = dataBaseHelper.Run(ConnectionString, Parameters);

            return dataSet;
        }

        /// <summary>
        /// 获取子部门
        /// </summary>
        public DataSet GetChild()
        {
            // Takes the same single ParentID input as GetRoot and differs only in the procedure it
            // runs.
            StoredProcedureName = StoredProcedure.Name.Department_Child_Select .ToString();

            DataSet dataSet;

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ParentID", Department.ParentID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataSet = dataBaseHelper.Run(ConnectionString, Parameters);

            return dataSet;
        }

        /// <summary>
        /// 获取全部部门
        /// </summary>
        public DataSet GetAll()
        {
            StoredProcedureName = StoredProcedure.Name.Departments_Select.ToString();

            DataSet dataSet;

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // This overload is called without a parameter array because the procedure receives no
            // filter at all.
            dataSet = dataBaseHelper.Run(ConnectionString);

            return dataSet;
        }

        /// <summary>
        /// 修改部门
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Department_Update.ToString();

            // Holds the same six values in the same order as InsertRoot; both arrays must keep
            // their length equal to the slots filled, or the last assignment throws
            // IndexOutOfRangeException.
            SqlParameter[] Parameters = new SqlParameter[6];
            Parameters[0] = new SqlParameter("@DepartmentID", Department.DepartmentID);
            Parameters[1] = new SqlParameter("@ParentID", Department.ParentID);
            Parameters[2] = new SqlParameter("@DepartmentName", Department.DepartmentName);
            Parameters[3] = new SqlParameter("@SortNumber", Department.SortNumber);
            Parameters[4] = new SqlParameter("@Remarks", Department.Remarks);
            Parameters[5] = new SqlParameter("@DepartmentStatus", Department.DepartmentStatus);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        /// <summary>
        /// 添加顶级部门
        /// </summary>
        public void InsertRoot()
        {
            // DepartmentID is taken from the caller here rather than generated in this method, so
            // it must be set on Department before inserting.
            StoredProcedureName = StoredProcedure.Name.Department_Root_Insert.ToString();

            SqlParameter[] Parameters = new SqlParameter[6];
            Parameters[0] = new SqlParameter("@DepartmentID", Department.DepartmentID);
            Parameters[1] = new SqlParameter("@ParentID", Department.ParentID);
            Parameters[2] = new SqlParameter("@DepartmentName", Department.DepartmentName);
            Parameters[3] = new SqlParameter("@SortNumber", Department.SortNumber);
            Parameters[4] = new SqlParameter("@Remarks", Department.Remarks);
            Parameters[5] = new SqlParameter("@DepartmentStatus", Department.DepartmentStatus);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        /// <summary>
        /// 删除部门
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Department_Delete.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@DepartmentID", Department.DepartmentID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // Unlike the other methods, the parameters go through the helper's Parameters property
            // and the parameterless Run, and ConnectionString is not passed in this call.
            dataBaseHelper.Parameters = Parameters;
            dataBaseHelper.Run();
        }
    }
}
