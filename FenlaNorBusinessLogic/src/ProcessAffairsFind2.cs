/*
 * Runs the second affair query for a person. Invoke gives AffairPerson to AffairAccess, keeps the
 * data set returned by Gets2 in ResultSet and sets IsFound. Callers read the rows from ResultSet;
 * IsFound only tells whether there are any.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：查询我的待办事务，第2种方式。
    /// </summary>
    public class ProcessAffairsFind2 : IBusinessLogic
    {
        public AffairPerson AffairPerson { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessAffairsFind2()
        {
        }
        /// <summary>
        /// 调用函数
        /// </summary>
        /// 
        public void Invoke()
        {
            AffairAccess access = new AffairAccess();
            access.AffairPerson = this.AffairPerson;
            this.ResultSet = access.Gets2();
            if (this.ResultSet != null)
            {
                // A null data set and an empty first table both give false.
                this.IsFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
