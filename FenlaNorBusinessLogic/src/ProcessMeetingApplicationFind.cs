/*
 * Loads one meeting application via MeetingApplicationAccess.Get and copies the first row of the
 * first table onto the caller's MeetingApplication, setting IsFound to match. The caller assigns
 * MeetingApplication before Invoke, and ResultSet keeps the raw DataSet. Creator and Audit take
 * the CreatorName and AuditName columns. AuditTime falls back to CreateTime when its column is
 * null.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingApplicationFind : IBusinessLogic
    {
        public MeetingApplication MeetingApplication { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public void Invoke()
        {
            MeetingApplicationAccess MeetingApplicationAccess = new MeetingApplicationAccess();
            MeetingApplicationAccess.MeetingApplication = MeetingApplication;
            this.ResultSet = MeetingApplicationAccess.Get();
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    DataRow Row = ResultSet.Tables[0].Rows[0];

                    MeetingApplication.MeetingApplicationID = Row["MeetingApplicationID"].ToString();
                    MeetingApplication.MeetingRoomID = Row["MeetingRoomID"].ToString();
                    MeetingApplication.MeetingName = Row["MeetingName"].ToString();
                    MeetingApplication.MeetingTheme = Row["MeetingTheme"].ToString();
                    MeetingApplication.InternalStaff = Row["InternalStaff"].ToString();
                    MeetingApplication.ExternalStaff = Row["ExternalStaff"].ToString();
                    // StartTime, EndTime and CreateTime go through DateTime.Parse on the column's
                    // string form, so a null value in any of them throws; only AuditTime is
                    // guarded.
                    MeetingApplication.StartTime = DateTime.Parse(Row["StartTime"].ToString());
                    MeetingApplication.EndTime = DateTime.Parse(Row["EndTime"].ToString());
                    MeetingApplication.MeetingDescription = Row["MeetingDescription"].ToString();
                    // The status column is parsed with int.Parse, so its string form must be a
                    // plain integer such as 0 or 2.
                    MeetingApplication.MeetingApplicationStatus = int.Parse(Row["MeetingApplicationStatus"].ToString());
                    MeetingApplication.Creator = Row["CreatorName"].ToString();
                    MeetingApplication.CreateTime = DateTime.Parse(Row["CreateTime"].ToString());
                    MeetingApplication.AuditOpinion = Row["AuditOpinion"].ToString();
                    MeetingApplication.Audit = Row["AuditName"].ToString();
                    // A row with no audit time yet takes its creation time, which the page reads as
                    // not audited.
                    if (!Row.IsNull("AuditTime"))
                    {
                        // IsNull checks for DBNull before parsing; without it, the empty string
                        // from a null column would make DateTime.Parse throw.
                        MeetingApplication.AuditTime = DateTime.Parse(Row["AuditTime"].ToString());
                    }
                    else
                    {
                        // This branch relies on CreateTime having been assigned a few lines above,
                        // so it must stay after that assignment.
                        MeetingApplication.AuditTime = MeetingApplication.CreateTime;
                    }
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }

        public ProcessMeetingApplicationFind()
        {
        }
    }
}
