/*
 * Saves edits to a Resource by assigning the caller's instance to ResourceAccess and calling
 * Update, with no result returned to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceModify : IBusinessLogic
    {
        public Resource Resource { get; set; }

        public ProcessResourceModify()
        {
        }

        public void Invoke()
        {
            ResourceAccess ResourceAccess = new ResourceAccess();
            ResourceAccess.Resource = this.Resource;
            ResourceAccess.Update();
        }
    }
}
