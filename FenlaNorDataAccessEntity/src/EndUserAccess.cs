/*
 * Runs the end-user stored procedures. A caller fills EndUser, and Role as well for GetByRole and
 * Update, then calls one method. That method writes its procedure name into the inherited
 * StoredProcedureName, builds SqlParameters from those objects and passes both to a new
 * DataBaseHelper. The query methods return the helper's DataSet as it comes back, and Update,
 * Delete and Limit return nothing. StoredProcedureName is overwritten on every call, so it only
 * reflects the last method run on this instance.
 */
using System.Data.SqlClient;
using System.Data;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class EndUserAccess : DataAccessBase
    {
        /// <summary>
        /// Every method except GetOrderTime, GetAll and Count reads its parameters from this
        /// object. It must be assigned before those calls, or building the parameter array throws
        /// NullReferenceException before the database is reached.
        /// </summary>
        public FenlaNor.Common.EndUser EndUser { get; set; }
        /// <summary>
        /// Only GetByRole (RoleType) and Update (RoleID) read this property, so the other methods
        /// work with it left null.
        /// </summary>
        public FenlaNor.Common.Role Role { get; set; }

        public EndUserAccess() { }

        /// <summary>
        /// 获取最近登陆的用户
        /// </summary>
        /// <returns></returns>
        public DataSet GetOrderTime()
        {
            // No parameters are sent, so the procedure alone decides which users the result holds.
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Recent_Select.ToString();
            DataSet dsResult;
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dsResult = dbHelper.Run(this.ConnectionString);

            return dsResult;
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <returns></returns>
        public DataSet GetByCodeAndPassword()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Login_Select.ToString();
            DataSet dsResult;
            // The code and the password are sent exactly as they are held on EndUser, and any
            // matching of the two is done inside the procedure. If either value is null, ADO.NET
            // omits that parameter, so the procedure's default applies or the call fails.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@EndUserCode", this.EndUser.EndUserCode),
                new SqlParameter("@Password", this.EndUser.Password)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dsResult = dbHelper.Run(this.ConnectionString, arrParameters);
            return dsResult;
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetByCode()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Select_byCode.ToString();
            // The trailing comma still leaves a one-element array, so only EndUserCode is sent.
            SqlParameter[] arrParameters = 
	        {
		        new SqlParameter("@EndUserCode", this.EndUser.EndUserCode),
                
	        };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }
        /// <summary>
        /// 获得角色所有用户
        /// </summary>
        /// <returns></returns>
        public DataSet GetByRole()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUsers_Select_byRole.ToString();
            // The values come from two objects: RoleType from Role and EndUserStatus from EndUser.
            // Both properties must be assigned, even though the method is named only for the role.
            SqlParameter[] arrParameters = 
	        {
		        new SqlParameter("@RoleType", this.Role.RoleType),
                new SqlParameter("@EndUserStatus", this.EndUser.EndUserStatus)
	        };
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 返回系统中的所有用户
        /// </summary>
        /// <returns></returns>
        public DataSet GetAll()
        {
            // This follows the same shape as GetOrderTime: no parameters, just the procedure name
            // and the inherited connection string.
            this.StoredProcedureName = StoredProcedure.Name.EndUsers_Select.ToString();
            DataSet dsResult;
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);

            dsResult = dbHelper.Run(this.ConnectionString);

            return dsResult;
        }

        /// <summary>
        /// 根据用户ID返回用户信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetByID()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Select_byID.ToString();
            DataSet dsResult;
            // The lookup uses EndUserID alone, and every other EndUser field is ignored here.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@EndUserID", this.EndUser.EndUserID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dsResult = dbHelper.Run(this.ConnectionString, arrParameters);
            return dsResult;
        }

        /// <summary>
        /// 根据部门查询用户信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetByDepartment()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Select_byDepartment.ToString();
            DataSet dsResult;
            // The department ID is read through EndUser.Department, so a null Department throws
            // before any call is made. The status filter comes from the same EndUser object.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@DepartmentID", this.EndUser.Department.DepartmentID),
                new SqlParameter("@EndUserStatus", this.EndUser.EndUserStatus)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dsResult = dbHelper.Run(this.ConnectionString, arrParameters);
            return dsResult;
        }

        /// <summary>
        /// 用户修改
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Update.ToString();
            // The full record is sent as 25 parameters. These include the nested Address and
            // ContactInformation fields, Department.DepartmentID and Role.RoleID, so EndUser, each
            // of those nested objects and Role must all be non-null.
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@EndUserID",this.EndUser.EndUserID),
                new SqlParameter("@EndUserCode",this.EndUser.EndUserCode),
                new SqlParameter("@EndUserName",this.EndUser.EndUserName),
                new SqlParameter("@ForeignName",this.EndUser.ForeignName),
                new SqlParameter("@Gender",this.EndUser.Gender),
                new SqlParameter("@AddressID",this.EndUser.Address.AddressID),
                new SqlParameter("@AddressLine",this.EndUser.Address.AddressLine),
                new SqlParameter("@ForeignAddressLine",this.EndUser.Address.ForeignAddressLine),
                new SqlParameter("@City",this.EndUser.Address.City),
                new SqlParameter("@State",this.EndUser.Address.State),
                new SqlParameter("@Country",this.EndUser.Address.Country),
                new SqlParameter("@PostalCode",this.EndUser.Address.PostalCode),
                new SqlParameter("@ContactInformationID",this.EndUser.ContactInformation.ContactInformationID),
                new SqlParameter("@Phone",this.EndUser.ContactInformation.Phone),
                new SqlParameter("@MobileTelephone",this.EndUser.ContactInformation.MobileTelephone),
                new SqlParameter("@Fax",this.EndUser.ContactInformation.Fax),
                new SqlParameter("@Email",this.EndUser.ContactInformation.Email),
                new SqlParameter("@IM",this.EndUser.ContactInformation.IM),
                new SqlParameter("@Microblog",this.EndUser.ContactInformation.Microblog),                
                new SqlParameter("@Password",this.EndUser.Password),
                new SqlParameter("@EndUserStatus",this.EndUser.EndUserStatus),
                new SqlParameter("@DepartmentID",this.EndUser.Department.DepartmentID),
                new SqlParameter("@Avatar",this.EndUser.Avatar),
                new SqlParameter("@CreateTime",this.EndUser.CreateTime),
                new SqlParameter("@RoleID",this.Role.RoleID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The value from RunScalar is dropped, so the caller gets no ID or count back from
            // this method.
            dbHelper.RunScalar(this.ConnectionString, arrParameters);
        }

        /// <summary>
        /// 人员删除
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Delete.ToString();
            SqlParameter[] arrParameters = 
            {
                new SqlParameter("@EndUserID",this.EndUser.EndUserID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // Unlike the queries, this method hands its parameters over through the helper's
            // Parameters property and calls the parameterless Run. The inherited ConnectionString
            // is not passed along, and no result is read.
            dbHelper.Parameters = arrParameters;
            dbHelper.Run();
        }

        /// <summary>
        /// The count comes back wrapped in a DataSet rather than as a scalar, so the caller has to
        /// pull the number out itself.
        /// </summary>
        public DataSet Count()
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUsers_Count.ToString();
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString);
        }

        public void Limit() 
        {
            this.StoredProcedureName = StoredProcedure.Name.EndUser_Limit.ToString();
            //用户登录次数限制
            SqlParameter[] arrParameters = {
                new SqlParameter("@EndUserID",this.EndUser.EndUserID)      
            };
            // Only EndUserID is sent. Like Delete, this uses the Parameters property and the
            // parameterless Run, and it returns nothing to the caller.
            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.Parameters = arrParameters;
            dbHelper.Run();
            
        }
    }
}
