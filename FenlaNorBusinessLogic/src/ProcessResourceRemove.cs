/*
 * Passes the caller-set Resource to a new resource data-access object and calls its Delete;
 * Resource must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceRemove : IBusinessLogic
    {
        public Resource Resource { get; set; }

        public ProcessResourceRemove()
        {
        }

        public void Invoke() 
        {
            ResourceAccess da = new ResourceAccess();

            da.Resource = this.Resource;

            da.Delete();
        }
    }
}
