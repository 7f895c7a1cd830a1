/*
 * Loads one mail for a given recipient through MailAccess.Get. When found, it writes the first row
 * back into the caller's Mail and into the sender fields on this object. Mail and Recipient must
 * be set before Invoke, and Mail serves as both query input and output. A null DataSet or an empty
 * first table leaves IsMailFound false, with no mail or sender field changed.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询一封指定的邮件。
    /// </summary>
    public class ProcessMailFind : IBusinessLogic
    {

        #region Public Properties
        
        /// <summary>
        /// 获取或设置要查询的邮件对象。
        /// </summary>        
        public Mail Mail { get; set; }

        /// <summary>
        /// 获取或设置收到此邮件的当前员工的对象。
        /// </summary>
        public Recipient Recipient { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessMailFind() 
        { 

        }

        #endregion

        #region IBusinessLogic 成员

        /// <summary>
        /// 获取或设置赋值是否成功对象。如果为True表示成功，否则表示失败。
        /// </summary>
        public Boolean IsMailFound { get; set; }

        /// <summary>
        /// 获取或设置当前业务逻辑的处理结果。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置发件人的姓名
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// 获取或设置来往单位完整名称。
        /// </summary>
        public string ForeignName { get; set; }

        /// <summary>
        /// 获取或设置名称。
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 获取或设置性别：0-未设置；1-男；2-女。
        /// </summary>
        public int EndUserGender { get; set; }

        /// <summary>
        /// 获取或设置本地图像的名称。
        /// </summary>
        public string EndUserAvatar { get; set; }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            MailAccess access = new MailAccess();
            access.Mail = Mail;
            // Both objects go to the access layer before Get. Recipient is never written back.
            access.Recipient = Recipient;

            ResultSet = access.Get();
            if (ResultSet != null)
            {
                // Only row 0 is read, so any further rows are ignored.
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsMailFound = false;
                }
                else
                {
                    IsMailFound = true;

                    //-----设置邮件基本属性-----
                    this.Mail.MailID = ResultSet.Tables[0].Rows[0]["MailID"].ToString();
                    Mail.MailTitle = ResultSet.Tables[0].Rows[0]["MailTitle"].ToString();
                    Mail.MailContent = ResultSet.Tables[0].Rows[0]["MailContent"].ToString();
                    // Boolean.Parse accepts "True" or "False" text. A DBNull value prints as empty
                    // text and throws FormatException.
                    Mail.IsUrgent = Boolean.Parse(ResultSet.Tables[0].Rows[0]["IsUrgent"].ToString());
                    Mail.IsImportant = Boolean.Parse(ResultSet.Tables[0].Rows[0]["IsImportant"].ToString());
                    Mail.IsDraft = Boolean.Parse(ResultSet.Tables[0].Rows[0]["IsDraft"].ToString());
                    Mail.RemoveMark = Int32.Parse(ResultSet.Tables[0].Rows[0]["RemoveMark"].ToString());
                    Mail.Creator = ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                    Mail.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    // Here the column names differ from the properties: Addressee feeds MailToUser
                    // and CC feeds MailCcUser. MailTo and MailCc come from like-named columns.
                    Mail.MailToUser = ResultSet.Tables[0].Rows[0]["Addressee"].ToString();
                    Mail.MailCcUser = ResultSet.Tables[0].Rows[0]["CC"].ToString();
                    Mail.MailTo = ResultSet.Tables[0].Rows[0]["MailTo"].ToString();
                    Mail.MailCc = ResultSet.Tables[0].Rows[0]["MailCc"].ToString();
                    Mail.MailBcc = ResultSet.Tables[0].Rows[0]["MailBcc"].ToString();
                    // Parsed as Int64, so sizes above Int32.MaxValue (2147483647) still parse.
                    Mail.MailSize = Int64.Parse(ResultSet.Tables[0].Rows[0]["MailSize"].ToString());
                    Mail.YearMonth = Int32.Parse(ResultSet.Tables[0].Rows[0]["YearMonth"].ToString());

                    //-----发件人信息-----
                    this.SenderName = ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
                    this.ForeignName = ResultSet.Tables[0].Rows[0]["ForeignName"].ToString();
                    this.DepartmentName = ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                    // Per the property's doc the expected values are 0, 1 and 2, but any integer
                    // text parses.
                    this.EndUserGender = Int32.Parse(ResultSet.Tables[0].Rows[0]["Gender"].ToString());
                    this.EndUserAvatar = ResultSet.Tables[0].Rows[0]["Avatar"].ToString();
                }
            }
            else
            {
                IsMailFound = false;
            }
        }

        #endregion
    }
}
