/*
 * Searches meeting applications. Invoke hands MeetingApplication and the FromTime and ToTime pair
 * to MeetingApplicationAccess, runs Gets and keeps the DataSet in ResultSet. IsFound is true when
 * the first table has rows and false for an empty table or a null DataSet. FromTime and ToTime are
 * non-nullable, so if left unset they pass DateTime.MinValue.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingApplicationsFind : IBusinessLogic
    {
        public FenlaNor.Common.MeetingApplication MeetingApplication { get; set; }
        public DateTime FromTime { get; set; }
        public DateTime ToTime { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }
        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MeetingApplicationAccess access = new DataAccess.Entity.MeetingApplicationAccess();
            access.MeetingApplication = this.MeetingApplication;
            access.FromTime = this.FromTime;
            access.ToTime = this.ToTime;
            ResultSet = access.Gets();

            if (ResultSet != null)
            {
                IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsFound = false;
            }
        }

    }
}
