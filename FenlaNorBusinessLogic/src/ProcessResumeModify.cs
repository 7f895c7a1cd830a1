/*
 * Passes both Resume and ContactInformation to one data-access Update call, so both entities
 * travel together into the same update. Nothing is returned or flagged.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResumeModify:IBusinessLogic
    {
         #region 是否正确地填写了表单

        public Resume Resume { get; set; }
        public ContactInformation ContactInformation { get; set; }
        #endregion

        public ProcessResumeModify()
        {

        }

        public void Invoke()
        {

            ResumeAccess resumeAccess = new ResumeAccess();
            resumeAccess.Resume = Resume;
            resumeAccess.ContactInformation = ContactInformation;
            resumeAccess.Update();
        }
    }
}
