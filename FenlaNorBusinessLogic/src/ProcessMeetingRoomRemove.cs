/*
 * Deletes a meeting room by handing the MeetingRoom property to MeetingRoomAccess and calling
 * Delete. Nothing comes back, so MeetingRoom must be set first; the access layer decides from that
 * object which record is removed.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessMeetingRoomRemove:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.MeetingRoom m_MeetingRoom;

    public FenlaNor.Common.MeetingRoom MeetingRoom
    {
      get
      {
        return m_MeetingRoom;
      }
      set
      {
        m_MeetingRoom = value;
      }
    }
    #endregion 
    
    public ProcessMeetingRoomRemove()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      MeetingRoomAccess objAccess=new MeetingRoomAccess();
    
      objAccess.MeetingRoom=MeetingRoom;
      objAccess.Delete();
    }
	
	}
}
