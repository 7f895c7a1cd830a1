/*
 * Removes an affair: Invoke hands Affair to a new AffairAccess and calls its Delete. Affair must
 * be set before Invoke, and nothing is reported back.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：删除我的事务。
    /// </summary>
    public class ProcessAffairRemove : IBusinessLogic
    {
        public Affair Affair { get; set; }

        public ProcessAffairRemove()
        {
        }

        public void Invoke()
        {
            AffairAccess access = new AffairAccess();
            access.Affair = this.Affair;
            access.Delete();
        }
    }
}
