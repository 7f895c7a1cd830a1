/*
 * Retrieves messages by receiver for the given Message and exposes them as a DataSet with a found
 * flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMessagesFindByReceiver : IBusinessLogic
    {
        public Message Message { get; set; }

        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessMessagesFindByReceiver()
        {
        }

        public void Invoke()
        {
            MessageAccess messageAccess = new MessageAccess();
            messageAccess.Message = Message;
            ResultSet = messageAccess.GetByReceiver();
            if (ResultSet != null)
            {
                // True only when the first table has rows; a null DataSet counts as not found.
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
