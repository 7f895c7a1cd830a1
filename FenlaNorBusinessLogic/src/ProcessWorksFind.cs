/*
 * Lists work items for a view chosen by WorkType. GetsFromMe receives Work, and GetsForAudit
 * receives WorkStep. GetsApproved receives both plus StartTime and EndTime. GetByWorkFlowID is
 * used when WorkType matches none of those three constants and Work carries a WorkFlowID. IsFound
 * reports whether the first table of the result has rows.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorksFind : IBusinessLogic
    {
        /// <summary>
        /// 工作任务
        /// </summary>
        public Work Work { get; set; }

        /// <summary>
        /// 工作步骤
        /// </summary>
        public WorkStep WorkStep { get; set; }

        /// <summary>
        /// 工作类型
        /// </summary>
        public int WorkType { get; set; }

        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 是否找到
        /// </summary>
        public bool IsFound { get; set; }

        /// <summary>
        /// 监控起始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 监控截止时间
        /// </summary>
        public DateTime EndTime { get; set; }

        public void Invoke()
        {
            WorkAccess dalWork = new WorkAccess();

            // WorkType is tested before WorkFlowID, so a matching WorkType always wins and
            // WorkFlowID serves only as the fallback.
            if (this.WorkType == Constants.WORKTYPE_FROMME)
            {
                dalWork.Work = this.Work;
                ResultSet = dalWork.GetsFromMe();
            }
            else if (this.WorkType == Constants.WORKTYPE_FORME)
            {
                dalWork.WorkStep = this.WorkStep;
                ResultSet = dalWork.GetsForAudit();
            }
            else if (this.WorkType == Constants.WORKTYPE_APPROVED)
            {
                dalWork.WorkStep = this.WorkStep;
                dalWork.Work = this.Work;
                dalWork.StartTime = this.StartTime;
                dalWork.EndTime = this.EndTime;
                ResultSet = dalWork.GetsApproved();
            }
            else if (!string.IsNullOrEmpty(this.Work.WorkFlowID))
            {
                // The fallback condition reads Work.WorkFlowID, so Work must be set whenever
                // WorkType matches none of the three constants.
                dalWork.Work = this.Work;
                ResultSet = dalWork.GetByWorkFlowID();
            }

            // When no branch ran, ResultSet keeps whatever it held before, null on a new instance,
            // and IsFound follows it.
            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
                return;
            }
            else
            {
                IsFound = false;
                return;
            }
        }
    }
}
