/*
 * Counts unread messages by handing Message to MessageAccess.GetNewCount and reading the iCount
 * column from the first returned row.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    //查询所有未读公告和通知数量
    public class ProcessMessageFindNewCount : IBusinessLogic
    {
        public Message Message
        {
            get;
            set;
        }

        public int iCount
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }
        public void Invoke()
        {
            MessageAccess ma = new MessageAccess();
            ma.Message = this.Message;

            // The DataSet stays local; only iCount and IsFound are exposed to the caller.
            DataSet resultSet = ma.GetNewCount();
            if (resultSet != null)
            {
                if (resultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;
                    // On a miss iCount is not reset, so a reused instance keeps its earlier count.
                    // A row whose iCount reads "5" gives IsFound true and iCount 5.
                    this.iCount = int.Parse(resultSet.Tables[0].Rows[0]["iCount"].ToString());
                }
                else
                    this.IsFound = false;

            }
            else
                this.IsFound = false;
        }
    }
}
