/*
 * Adds or changes, searches, reads and deletes resource records through stored procedures, all
 * driven by the Resource property that a caller assigns first. Each method records its procedure
 * name in the inherited StoredProcedureName and runs it through a new DataBaseHelper. Update uses
 * RunScalar and discards the result, Gets and Get return a DataSet, and Delete passes its
 * parameters through the helper's Parameters property and the parameterless Run.
 */
using FenlaNor.Common;
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class ResourceAccess : DataAccessBase
    {
        /// <summary>
        /// Every method reads this property, so calling any of them while it is null throws
        /// NullReferenceException.
        /// </summary>
        public FenlaNor.Common.Resource Resource { get; set; }

        public ResourceAccess() { }

        /// <summary>
        /// 资源的新增或修改
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.Resource_Update.ToString();
            // All 12 fields are sent, including both the creator and the modifier stamps. Which of
            // these the procedure keeps on an insert versus a change is decided inside the
            // procedure.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@ResourceID",this.Resource.ResourceID),
                new SqlParameter("@ResourceCode",this.Resource.ResourceCode),
                new SqlParameter("@ResourceName",this.Resource.ResourceName),
                new SqlParameter("@DepartmentID",this.Resource.DepartmentID),
                new SqlParameter("@ResourceCategory",this.Resource.ResourceCategory),
                new SqlParameter("@UseSituation",this.Resource.UseSituation),
                new SqlParameter("@BeLent",this.Resource.BeLent),
                new SqlParameter("@Remark",this.Resource.Remark),
                new SqlParameter("@Creator",this.Resource.Creator),
                new SqlParameter("@CreateTime",this.Resource.CreateTime),
                new SqlParameter("@Modifier",this.Resource.Modifier),
                new SqlParameter("@ModifyTime",this.Resource.ModifyTime)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, arrParameters);
        }
        /// <summary>
        /// 多条件查询
        /// </summary>
        /// <returns></returns>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.Resources_Select.ToString();
            // The five filters all come from the same Resource object, and ResourceID and
            // ResourceName play no part in the search. A filter value left null is omitted by
            // ADO.NET, so the procedure's default applies to it.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@ResourceCode",this.Resource.ResourceCode),
                new SqlParameter("@DepartmentID",this.Resource.DepartmentID),
                new SqlParameter("@ResourceCategory",this.Resource.ResourceCategory),
                new SqlParameter("@UseSituation",this.Resource.UseSituation),
                new SqlParameter("@BeLent",this.Resource.BeLent)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <returns></returns>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Resource_Select.ToString();
            // Only ResourceID is read, and the procedure's DataSet is returned unchanged.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@ResourceID",this.Resource.ResourceID)
            };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.Resource_Delete.ToString();
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@ResourceID",this.Resource.ResourceID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Nothing is read back, so the caller gets no confirmation or row count from a delete.
            dbHelper.Parameters = arrParameters;
            dbHelper.Run();
        } 
    }
}
