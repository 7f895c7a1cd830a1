/*
 * Marks an affair as complete by handing the Affair property to a new AffairAccess and calling its
 * UpdateComplete method, so Affair must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{
    public class ProcessAffairCompleteUpdate : IBusinessLogic {
        public Affair Affair {
            get;
            set;
        }

        public ProcessAffairCompleteUpdate() {
        }

        public void Invoke() {
            AffairAccess affairAccess = new AffairAccess();
            affairAccess.Affair = this.Affair;

            affairAccess.UpdateComplete();
        }
    }
}
