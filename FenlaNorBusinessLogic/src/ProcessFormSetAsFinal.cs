/*
 * Marks a form as final by handing both the caller's Form and FormContent to the form data-access
 * object and then calling UpdateAsFinal, so both must be set first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormSetAsFinal : IBusinessLogic
    {
        public Form Form { get; set; }

        public FormContent FormContent { get; set; }

        public ProcessFormSetAsFinal()
        {
        }

        public void Invoke()
        {
            FormAccess da = new FormAccess();

            da.Form = this.Form;
            da.FormContent = this.FormContent;

            da.UpdateAsFinal();
        }
    }
}
