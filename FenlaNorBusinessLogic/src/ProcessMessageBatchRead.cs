/*
 * Marks several messages as read in one call. MessageAccess gets the Message and a MessageIDs
 * string before BatchRead, and the string's format is left to the access layer.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic
{
    //批量阅读
    public class ProcessMessageBatchRead:IBusinessLogic
    {
        public Message Message
        {
            get;
            set;
        }

        public string MessageIDs
        {
            get;
            set;
        }

        public void Invoke()
        {
            MessageAccess ma = new MessageAccess();
            ma.Message = this.Message;
            ma.MessageIDs = this.MessageIDs;
            ma.BatchRead();
        }
    }
}
