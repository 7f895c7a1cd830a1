/*
 * Removes a business event: Invoke hands BusinessEvent to a new BusinessEventAccess and calls its
 * Delete, reporting nothing back to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：删除流程事件。
    /// </summary>
    public class ProcessBusinessEventRemove : IBusinessLogic
    {
        public BusinessEvent BusinessEvent { get; set; }

        public ProcessBusinessEventRemove()
        {
        }

        public void Invoke()
        {
            BusinessEventAccess access = new BusinessEventAccess();
            access.BusinessEvent = this.BusinessEvent;
            access.Delete();
        }
    }
}
