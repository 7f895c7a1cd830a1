/*
 * Saves changes to a meeting application by handing the MeetingApplication property to a new
 * MeetingApplicationAccess and calling its Update method. The property must hold the edited values
 * before Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessMeetingApplicationModify : IBusinessLogic {
        public MeetingApplication MeetingApplication {
            get;
            set;
        }

        public ProcessMeetingApplicationModify() {
        }

        public void Invoke() {
            MeetingApplicationAccess meetingApplicationAccess = new MeetingApplicationAccess();

            meetingApplicationAccess.MeetingApplication = this.MeetingApplication;

            meetingApplicationAccess.Update();
        }
    }
}
