using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Meeting Room
    /// </summary>
    public class MeetingRoom
    {
        /// <summary>
        /// Capacity
        /// </summary>
        public string Capacity { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Equipment Case
        /// </summary>
        public string EquipmentCase { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Meeting Room ID
        /// </summary>
        public string MeetingRoomID { get; set; }

        /// <summary>
        /// Meeting Room Manager
        /// </summary>
        public string MeetingRoomManager { get; set; }

        /// <summary>
        /// Meeting Room Name
        /// </summary>
        public string MeetingRoomName { get; set; }

        /// <summary>
        /// Meeting Room Status
        /// </summary>
        public int MeetingRoomStatus { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }
    }
}
