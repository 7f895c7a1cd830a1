/*
 * Hands the MeetingApplication entity to the data-access Delete. Invoke reports no outcome, so
 * callers cannot tell from this class whether anything was removed.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingApplicationRemove : IBusinessLogic
    {
        public MeetingApplication MeetingApplication { get; set; }

        public ProcessMeetingApplicationRemove()
        {
        }

        public void Invoke()
        {
            MeetingApplicationAccess meetingApplicationAccess = new MeetingApplicationAccess();
            meetingApplicationAccess.MeetingApplication = MeetingApplication;
            meetingApplicationAccess.Delete();
        }
    }


}
