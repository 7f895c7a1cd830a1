/*
 * Deletes several in-site messages in one call. MessageIDs and DeleteObject are copied onto
 * MessageAccess, then BatchDelete runs.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 批量删除站内消息。
    /// </summary>
    public class ProcessMessageBatchDelete : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要删除的站内消息的编号集合。
        /// </summary>
        public string MessageIDs { get; set; }

        /// <summary>
        /// 获取或设置要删除的对象：0-发件箱；1-收件箱。
        /// </summary>
        public int DeleteObject { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessMessageBatchDelete()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            MessageAccess access = new MessageAccess();
            access.MessageIDs = this.MessageIDs;
            // Per its doc, DeleteObject picks the box: 0 for the outbox and 1 for the inbox. Other
            // values are passed through unchecked, and an unset property sends 0.
            access.DeleteObject = this.DeleteObject;
            access.BatchDelete();
        }
        #endregion
    }
}
