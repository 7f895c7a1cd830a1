/*
 * Saves changes to a Message by passing the caller's instance to MessageAccess and calling Update;
 * Message must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMessageModify : IBusinessLogic
    {
        public Message Message { get; set; }

        public ProcessMessageModify()
        {
        }

        public void Invoke()
        {
            MessageAccess MessageAccess = new MessageAccess();
            MessageAccess.Message = Message;
            MessageAccess.Update();
        }
    }
}
