using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Lists messages sent by the sender held in Message; IsFound is false for an empty or
    /// null result.
    /// </summary>
    public class ProcessMessagesFindBySender : IBusinessLogic
    {
        public Message Message { get; set; }

        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessMessagesFindBySender()
        {
        }

        public void Invoke()
        {
            MessageAccess messageAccess = new MessageAccess();
            messageAccess.Message = Message;
            ResultSet = messageAccess.GetBySender();
            if (ResultSet != null)
            {
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
