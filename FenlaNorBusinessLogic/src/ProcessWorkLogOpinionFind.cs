/*
 * Loads one work log opinion through WorkLogOpinionAccess.Get. On a match it copies the first row
 * into the caller's WorkLogOpinion and into EndUser, which receives the name, foreign name, avatar
 * and gender columns from the same row. Unlike the other finders, the result flag here is
 * IsWorkLogOpinionFound.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessWorkLogOpinionFind : IBusinessLogic {
        public WorkLogOpinion WorkLogOpinion {
            get;
            set;
        }
        public EndUser EndUser {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsWorkLogOpinionFound {
            get;
            set;
        }

        /// <summary>
        /// EndUser is created here so that Invoke can fill it. WorkLogOpinion is not created here
        /// and must be set by the caller before Invoke.
        /// </summary>
        public ProcessWorkLogOpinionFind() {
            this.EndUser = new EndUser();
        }

        public void Invoke() {
            WorkLogOpinionAccess workLogOpinionAccess = new WorkLogOpinionAccess();

            workLogOpinionAccess.WorkLogOpinion = this.WorkLogOpinion;

            this.ResultSet = workLogOpinionAccess.Get();

            // Null and empty results both set IsWorkLogOpinionFound false and leave both objects
            // unchanged.
            if (ResultSet != null) {
                if (ResultSet.Tables[0].Rows.Count != 0) {
                    IsWorkLogOpinionFound = true;
                    this.WorkLogOpinion.WorkLogOpinionID = ResultSet.Tables[0].Rows[0]["WorkLogOpinionID"].ToString();
                    this.WorkLogOpinion.WorkLogID = ResultSet.Tables[0].Rows[0]["WorkLogID"].ToString();
                    this.WorkLogOpinion.OpinionContent = ResultSet.Tables[0].Rows[0]["OpinionContent"].ToString();
                    this.WorkLogOpinion.Creator = ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                    this.WorkLogOpinion.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    this.WorkLogOpinion.ModifyTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ModifyTime"].ToString());
                    this.EndUser.EndUserName = ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
                    this.EndUser.ForeignName = ResultSet.Tables[0].Rows[0]["ForeignName"].ToString();
                    this.EndUser.Avatar = ResultSet.Tables[0].Rows[0]["Avatar"].ToString();
                    // Gender is parsed as an int, so the column must hold whole-number text or
                    // int.Parse throws.
                    this.EndUser.Gender = int.Parse(ResultSet.Tables[0].Rows[0]["Gender"].ToString());
                } else {
                    IsWorkLogOpinionFound = false;
                }
            } else {
                IsWorkLogOpinionFound = false;
            }
        }
    }
}
