/*
 * Deletes several outbox mails in one call by passing Mail and MailIDList to
 * MailAccess.BatchDeleteOut.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 批量删除发件箱的邮件。
    /// </summary>
    public class ProcessMailBatchDeleteOut : IBusinessLogic
    {

        #region Public Properties
        
        /// <summary>
        /// 获取或设置邮件对象。
        /// </summary>
        public Mail Mail { get; set; }

        /// <summary>
        /// 获取或设置邮件编号列表。
        /// </summary>
        public string MailIDList { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessMailBatchDeleteOut() 
        { 

        }

        #endregion

        #region IBusinessLogic 成员

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            MailAccess access = new MailAccess();
            access.Mail = Mail;
            // The ID list is a single string handed over as is, and nothing here splits or checks
            // it. Both properties must be set before BatchDeleteOut runs on the next line.
            access.MailIDList = MailIDList;

            access.BatchDeleteOut();
        }

        #endregion
    }
}
