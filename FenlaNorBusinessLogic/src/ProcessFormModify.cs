/*
 * Saves changes to a form and its content in one step: both objects go to a new FormAccess and its
 * Update is called, with nothing read back or returned.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormModify : IBusinessLogic
    {
        /// <summary>
        /// 表单类型信息
        /// </summary>
        public Form Form { get; set; }

        /// <summary>
        /// 表单类型内容
        /// </summary>
        public FormContent FormContent { get; set; }

        public void Invoke()
        {
            FormAccess dalFormType = new FormAccess();
            dalFormType.Form = this.Form;
            dalFormType.FormContent = this.FormContent;

            dalFormType.Update();
        }
    }
}
