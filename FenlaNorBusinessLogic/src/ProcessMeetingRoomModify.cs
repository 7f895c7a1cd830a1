/*
 * Saves a meeting room by handing MeetingRoom to MeetingRoomAccess and calling Update; nothing is
 * returned or checked here.
 */
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingRoomModify : IBusinessLogic
    {
        public FenlaNor.Common.MeetingRoom MeetingRoom { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MeetingRoomAccess access = new DataAccess.Entity.MeetingRoomAccess();
            access.MeetingRoom = this.MeetingRoom;
            access.Update();
        }

    }
}
