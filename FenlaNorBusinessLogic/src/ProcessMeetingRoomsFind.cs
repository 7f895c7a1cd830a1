/*
 * Lists meeting rooms: Invoke passes MeetingRoom to MeetingRoomAccess, runs Gets and keeps the
 * DataSet in ResultSet. IsFound is true when the first table has rows. Nothing is copied back into
 * MeetingRoom.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingRoomsFind : IBusinessLogic
    {

        public FenlaNor.Common.MeetingRoom MeetingRoom { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MeetingRoomAccess access = new DataAccess.Entity.MeetingRoomAccess();
            access.MeetingRoom = this.MeetingRoom;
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
