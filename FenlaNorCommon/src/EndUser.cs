using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// End User
    /// </summary>
    public class EndUser
    {
        /// <summary>
        /// End user status values (Constants.STATUS_*), compared with the int EndUserStatus
        /// </summary>
        public static class EndUserStatusEnum
        {
            /// <summary>
            /// Normal
            /// </summary>
            public const int Normal = Constants.STATUS_NORMAL;

            /// <summary>
            /// Left the company
            /// </summary>
            public const int Left = Constants.STATUS_LEAVE;

            /// <summary>
            /// Disabled
            /// </summary>
            public const int Disabled = Constants.STATUS_FORBID;
        }

        /// <summary>
        /// End user status (values as Constants.STATUS_*)
        /// </summary>
        public enum EndUserStatusType
        {
            /// <summary>
            /// Normal
            /// </summary>
            ENDUSERSTATUS_NORMAL = Constants.STATUS_NORMAL,

            /// <summary>
            /// Left the company
            /// </summary>
            ENDUSERSTATUS_LEAVE = Constants.STATUS_LEAVE,

            /// <summary>
            /// Disabled
            /// </summary>
            ENDUSERSTATUS_FORBID = Constants.STATUS_FORBID
        }

        /// <summary>
        /// End user status change (values as Constants.STATUS_*)
        /// </summary>
        public enum ChangeType
        {
            /// <summary>
            /// Back to normal
            /// </summary>
            Normal = Constants.STATUS_NORMAL,

            /// <summary>
            /// Leave the company
            /// </summary>
            Leave = Constants.STATUS_LEAVE,

            /// <summary>
            /// Disable
            /// </summary>
            Forbid = Constants.STATUS_FORBID
        }

        /// <summary>
        /// Gender (values as Constants.GENDER_*)
        /// </summary>
        public enum GenderType
        {
            /// <summary>
            /// Female
            /// </summary>
            GENDER_FEMALE = Constants.GENDER_FEMALE,

            /// <summary>
            /// Male
            /// </summary>
            GENDER_MALE = Constants.GENDER_MALE,

            /// <summary>
            /// Unknown
            /// </summary>
            GENDER_UNKNOWN = Constants.GENDER_UNKNOWN
        }

        /// <summary>
        /// Address
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Avatar
        /// </summary>
        public string Avatar { get; set; }

        /// <summary>
        /// Contact Information
        /// </summary>
        public ContactInformation ContactInformation { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Department
        /// </summary>
        public Department Department { get; set; }

        /// <summary>
        /// End User Code
        /// </summary>
        public string EndUserCode { get; set; }

        /// <summary>
        /// End User ID
        /// </summary>
        public string EndUserID { get; set; }

        /// <summary>
        /// End User Name
        /// </summary>
        public string EndUserName { get; set; }

        /// <summary>
        /// End User Status
        /// </summary>
        public int EndUserStatus { get; set; }

        /// <summary>
        /// Foreign Name
        /// </summary>
        public string ForeignName { get; set; }

        /// <summary>
        /// Gender
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// System Preset
        /// </summary>
        public bool SystemPreset { get; set; }
    }
}
