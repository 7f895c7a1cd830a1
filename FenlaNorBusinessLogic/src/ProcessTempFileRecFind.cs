/*
 * Passes a Mail and a string of mail IDs to TempFileRecAcess and calls its Find method.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询附件信息。
    /// </summary>
    public class ProcessTempFileRecFind : IBusinessLogic
    {

        #region Public Properties
              
        /// <summary>
        /// 获取或设置邮件编号。
        /// </summary>
        public Mail Mail { get; set; }

        /// <summary>
        /// 获取邮件编号的集合。
        /// </summary>
        public string MailIDs { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessTempFileRecFind() 
        { 

        }

        #endregion

        #region IBusinessLogic 成员

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            TempFileRecAcess access = new TempFileRecAcess();
            access.Mail = Mail;
            // Both values are copied before Find, so both must be set before Invoke. MailIDs is a
            // single string handed over unparsed.
            access.MailIDs = MailIDs;
            access.Find();
        }

        #endregion
    }
}
