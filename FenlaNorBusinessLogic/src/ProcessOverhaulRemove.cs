/*
 * Removes an overhaul record: Invoke hands Overhaul to a new OverhaulAccess and calls its Delete.
 * The property must be set before Invoke, and nothing is returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：删除大修。
    /// </summary>
    public class ProcessOverhaulRemove : IBusinessLogic
    {
        public Overhaul Overhaul { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public ProcessOverhaulRemove()
        {
        }

        public void Invoke()
        {
            OverhaulAccess access = new OverhaulAccess();
            access.Overhaul = this.Overhaul;
            access.Delete();

        }
    }
}
