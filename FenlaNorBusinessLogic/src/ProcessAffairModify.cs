using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Saves Affair (a new one or changes to one) with its participants.
    /// </summary>
    public class ProcessAffairModify : IBusinessLogic
    {
        public Affair Affair
        {
            get;
            set;
        }

        /// <summary>
        /// The participants' EndUserIDs, comma-separated.
        /// </summary>
        public string AffairPersonIDs
        {
            get;
            set;
        }

        public ProcessAffairModify()
        {
        }

        /// <summary>
        /// Affair must be set first; nothing is returned.
        /// </summary>
        public void Invoke()
        {
            AffairAccess affairAccess = new AffairAccess();
            affairAccess.Affair = this.Affair;
            affairAccess.AffairPersonIDs = this.AffairPersonIDs;

            affairAccess.Update();
        }
    }
}
