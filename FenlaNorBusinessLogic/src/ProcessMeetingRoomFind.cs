/*
 * Loads one meeting room and fills it in place. Invoke passes MeetingRoom to MeetingRoomAccess and
 * stores the DataSet from Get in ResultSet. When the first table has a row, it copies that row's
 * columns into the same MeetingRoom object. IsFound is false for a null DataSet or an empty first
 * table.
 */
using System;
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessMeetingRoomFind : IBusinessLogic
    {

        public FenlaNor.Common.MeetingRoom MeetingRoom { get; set; }
        public DataSet ResultSet { get; set; }

        public bool IsFound { get; set; }
        public ProcessMeetingRoomFind() { }


        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.MeetingRoomAccess access = new DataAccess.Entity.MeetingRoomAccess();
            access.MeetingRoom = this.MeetingRoom;
            ResultSet = access.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {

                    IsFound = true;
                    // Only the first row is used; any others stay in ResultSet.
                    DataRow row = ResultSet.Tables[0].Rows[0];

                    MeetingRoom.MeetingRoomID = row["MeetingRoomID"].ToString();
                    MeetingRoom.MeetingRoomName = row["MeetingRoomName"].ToString();
                    MeetingRoom.Capacity = row["Capacity"].ToString();
                    MeetingRoom.EquipmentCase = row["EquipmentCase"].ToString();
                    MeetingRoom.Location = row["Location"].ToString();
                    MeetingRoom.MeetingRoomManager = row["MeetingRoomManager"].ToString();
                    // MeetingRoomStatus goes through int.Parse and the two times through
                    // DateTime.Parse. A DBNull column becomes an empty string, which these parsers
                    // reject with FormatException. Capacity stays text.
                    MeetingRoom.MeetingRoomStatus = int.Parse(row["MeetingRoomStatus"].ToString());
                    MeetingRoom.Remark = row["Remark"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns.
                    MeetingRoom.Creator = row["CreatorName"].ToString();
                    MeetingRoom.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                    MeetingRoom.Modifier = row["ModifierName"].ToString();
                    MeetingRoom.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());

                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
