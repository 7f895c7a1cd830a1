/*
 * Loads one message using the fields of the Message object and, when found, copies the first row
 * back into that same object. IsFound reports whether a row came back, and ResultSet keeps the raw
 * query result.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMessageFind : IBusinessLogic
    {
        /// <summary>
        /// 消息
        /// </summary>
        public Message Message { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        public void Invoke()
        {
            MessageAccess dalMessage = new MessageAccess();
            dalMessage.Message = this.Message;

            ResultSet = dalMessage.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;

                    DataRow dr = ResultSet.Tables[0].Rows[0];

                    Message.MessageID = dr["MessageID"].ToString();
                    Message.SenderID = dr["SenderID"].ToString();
                    Message.ReceiverID = dr["ReceiverID"].ToString();
                    // Flags and numbers are parsed from their string forms, so boolean columns
                    // must render as True or False and MessageType as an integer. A DBNull in any
                    // parsed column becomes an empty string and throws FormatException after
                    // IsFound is already true.
                    Message.IsRead = bool.Parse(dr["IsRead"].ToString());
                    Message.MessageContent = dr["MessageContent"].ToString();
                    Message.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    // ReadTime is the only column checked for null here. When it is null, the
                    // ReadTime already on Message is left untouched rather than cleared.
                    if (!dr.IsNull("ReadTime"))
                        Message.ReadTime = DateTime.Parse(dr["ReadTime"].ToString());
                    Message.SenderDelete = bool.Parse(dr["SenderDelete"].ToString());
                    Message.ReceiverDelete = bool.Parse(dr["ReceiverDelete"].ToString());
                    Message.MessageType = int.Parse(dr["MessageType"].ToString());
                    Message.ObjectID = dr["ObjectID"].ToString();

                    return;
                }
                else
                {
                    IsFound = false;
                    return;
                }
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
