/*
 * Deletes a form by handing the caller-set Form to a new form data-access object and calling its
 * Delete.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormRemove : IBusinessLogic
    {
        public Form Form { get; set; }

        public ProcessFormRemove()
        {
        }

        public void Invoke()
        {
            FormAccess da = new FormAccess();

            da.Form = this.Form;

            da.Delete();
        }
    }
}
