/*
 * Saves changes to a form group by passing the caller-set FormGroup to a new data-access object
 * and calling Update.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormGroupModify : IBusinessLogic
    {
        public FormGroup FormGroup { get; set; }

        public ProcessFormGroupModify()
        {
        }

        public void Invoke()
        {
            FormGroupAccess da = new FormGroupAccess();

            da.FormGroup = this.FormGroup;

            da.Update();
        }
    }
}
