/*
 * Loads workgroup data either for one workgroup by ID or, when only an owner is given, for all
 * workgroups of that owner. It then copies the first row into the Workgroup object and sets
 * IsWorkgroupFound.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkgroupFind : IBusinessLogic
    {
        /// <summary>
        /// 工作组
        /// </summary>
        public Workgroup Workgroup { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsWorkgroupFound { get; set; }

        public void Invoke()
        {
            WorkgroupAccess dalWorkgroup = new WorkgroupAccess();
            dalWorkgroup.Workgroup = this.Workgroup;

            // Workgroup must be non-null. A WorkgroupID wins over OwnerID, and with neither set
            // ResultSet is cleared to null, so a result from an earlier call is not reused.
            if (string.IsNullOrEmpty(dalWorkgroup.Workgroup.WorkgroupID) && !string.IsNullOrEmpty(dalWorkgroup.Workgroup.OwnerID))//返回属于某个用户的所有工作组
            {
                ResultSet = dalWorkgroup.GetAll();
            }
            else if (!string.IsNullOrEmpty(dalWorkgroup.Workgroup.WorkgroupID))//返回某个工作组
            {
                ResultSet = dalWorkgroup.GetByID();
            }
            else
            {
                ResultSet = null;
            }

            if (ResultSet != null && ResultSet.Tables[0].Rows.Count != 0)
            {
                IsWorkgroupFound = true;

                DataRow dr = ResultSet.Tables[0].Rows[0];
                // In the owner case the object receives the first workgroup of the list, so its
                // WorkgroupID is replaced by that row's ID; the other workgroups remain only in
                // ResultSet.
                Workgroup.WorkgroupID = dr["WorkgroupID"].ToString();
                Workgroup.WorkgroupName = dr["WorkgroupName"].ToString();
                Workgroup.WorkgroupType = int.Parse(dr["WorkgroupType"].ToString());
                Workgroup.OwnerID = dr["OwnerID"].ToString();
                Workgroup.WorkgroupMember = dr["WorkgroupMember"].ToString();
                Workgroup.SystemPreset = bool.Parse(dr["SystemPreset"].ToString());
            }
            else
            {
                IsWorkgroupFound = false;
            }
        }
    }
}
