/*
 * Saves a form's content by passing the caller-set FormContent to the form data-access object and
 * calling its UpdateContent.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormContentModify : IBusinessLogic
    {
        public FormContent FormContent { get; set; }

        public ProcessFormContentModify()
        {
        }

        public void Invoke()
        {
            FormAccess da = new FormAccess();

            da.FormContent = this.FormContent;

            da.UpdateContent();
        }
    }
}
