/*
 * Loads one notice's details. The caller supplies Notice and CurrentUserID, and NoticeAccess.Get
 * returns rows. The first row is copied back into the same Notice, so the caller reads the fields
 * from Notice after Invoke.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //读取公告/通知详情
    public class ProcessNoticeFind:IBusinessLogic
    {
        public Notice Notice
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }
        public string CurrentUserID
        {
            get;
            set;
        }
        public void Invoke()
        {
            NoticeAccess na = new NoticeAccess();
            na.Notice = this.Notice;
            // CurrentUserID is passed to the access layer alongside the notice; this class makes
            // no other use of it.
            na.CurrentUserID = this.CurrentUserID;

            this.ResultSet = na.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    DataRow row = ResultSet.Tables[0].Rows[0];

                    // Notice must be non-null here because its fields are written in place.
                    Notice.NoticeID = row["NoticeID"].ToString();
                    Notice.NoticeTitle = row["NoticeTitle"].ToString();
                    Notice.NoticeType = row["NoticeType"].ToString();
                    Notice.NoticeContents = row["NoticeContents"].ToString();
                    // The three flags go through bool.Parse and both times go through
                    // DateTime.Parse, so each of these columns must be non-null in the row.
                    Notice.IsImportant = bool.Parse(row["IsImportant"].ToString());
                    Notice.IsSticky = bool.Parse(row["IsSticky"].ToString());
                    Notice.AuditStatus = bool.Parse(row["AuditStatus"].ToString());
                    Notice.Creator = row["CreatorName"].ToString();
                    Notice.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    Notice.Modifier = row["ModifierName"].ToString();
                    Notice.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                }
                else
                {
                    // On an empty result Notice keeps whatever values the caller set.
                    this.IsFound = false;
                }
            }
            else
            {
                this.IsFound = false;
            }

        }
    }
}
