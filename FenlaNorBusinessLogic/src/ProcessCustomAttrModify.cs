/*
 * Saves changes to a custom attribute by handing the caller-set CustomAttribute to a new
 * data-access object and calling its Update.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCustomAttrModify : IBusinessLogic
    {
        /// <summary>
        /// Must be set before Invoke, because it is passed straight to the data-access object.
        /// </summary>
        public CustomAttribute CustomAttribute { get; set; }

        public ProcessCustomAttrModify()
        {
        }

        public void Invoke()
        {
            CustomAttributeAccess da = new CustomAttributeAccess();

            da.CustomAttribute = this.CustomAttribute;

            da.Update();
        }
    }
}
