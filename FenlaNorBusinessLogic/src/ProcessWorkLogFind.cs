/*
 * Fetches one work log for the given WorkLog and, on a hit, fills both WorkLog and an EndUser from
 * the first row. The outcome is reported in IsWorkLogFound rather than in an IsFound property.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkLogFind : IBusinessLogic
    {
        public WorkLog WorkLog { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsWorkLogFound { get; set; }
        public EndUser EndUser { get; set; }

        public ProcessWorkLogFind()
        {
            // EndUser exists before Invoke so callers can read it even on a miss, when it stays as
            // constructed.
            EndUser=new EndUser();
        }

        public void Invoke()
        {
            WorkLogAccess workLogAccess = new WorkLogAccess();
            workLogAccess.WorkLog = WorkLog;
            ResultSet = workLogAccess.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)//找到这个工作计划或工作小结
                {
                    IsWorkLogFound = true;
                    // Every field comes from the first row only. The dates need DateTime text,
                    // CanModify needs "True" or "False", and Gender needs integer text.
                    WorkLog.WorkLogID = ResultSet.Tables[0].Rows[0]["WorkLogID"].ToString();
                    WorkLog.WorkLogTitle = ResultSet.Tables[0].Rows[0]["WorkLogTitle"].ToString();
                    WorkLog.WorkLogContent = ResultSet.Tables[0].Rows[0]["WorkLogContent"].ToString();
                    WorkLog.Creator = ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                    WorkLog.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    WorkLog.ModifyTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ModifyTime"].ToString());
                    WorkLog.CanModify = bool.Parse(ResultSet.Tables[0].Rows[0]["CanModify"].ToString());
                    WorkLog.WorkLogDate = DateTime.Parse(ResultSet.Tables[0].Rows[0]["WorkLogDate"].ToString());

                    // The raw Creator column serves as both WorkLog.Creator and EndUserID, so
                    // EndUser describes the log's creator.
                    EndUser.EndUserID = ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                    EndUser.EndUserName = ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
                    EndUser.ForeignName = ResultSet.Tables[0].Rows[0]["ForeignName"].ToString();
                    EndUser.Avatar = ResultSet.Tables[0].Rows[0]["Avatar"].ToString();
                    EndUser.Gender = int.Parse(ResultSet.Tables[0].Rows[0]["Gender"].ToString());
                }
                else//没有找到这个工作计划或工作小结
                {
                    IsWorkLogFound = false;
                }
            }
            else//没有找到这个工作计划或工作小结
            {
                IsWorkLogFound = false;
            }
        }
    }
}
