/*
 * Passes Form and FormContent together to FormAccess.UpdateStatus. Nothing is read back, and the
 * class has no result property.
 */
using System;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormModifyStatus : IBusinessLogic
    {
        public Form Form { get; set; }
        public FormContent FormContent { get; set; }

        public ProcessFormModifyStatus()
        {
        }

        public void Invoke()
        {
            FormAccess da = new FormAccess();
            da.Form = this.Form;
            // Both properties are copied across as they are. Either one left unset goes to the
            // data layer as null.
            da.FormContent = this.FormContent;
            da.UpdateStatus();
        }
    }
}
