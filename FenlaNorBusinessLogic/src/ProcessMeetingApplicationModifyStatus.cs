using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Updates the status of the meeting application set in MeetingApplicatin, as that property is
    /// spelled. It must be set before Invoke.
    /// </summary>
    public class ProcessMeetingApplicationModifyStatus : IBusinessLogic
    {
        public MeetingApplication MeetingApplicatin { get; set; }

        public ProcessMeetingApplicationModifyStatus()
        {
        }

        public void Invoke()
        {
            MeetingApplicationAccess meetingApplicationAccess = new MeetingApplicationAccess();
            meetingApplicationAccess.MeetingApplication = this.MeetingApplicatin;
            meetingApplicationAccess.UpdateStatus();
        }
    }
}
