using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Enums the pages name as FenlaNor.Common.CustomEnums, numbered as Constants numbers them.
    /// </summary>
    public static class CustomEnums
    {
        /// <summary>
        /// A user's gender (EndUser.Gender).
        /// </summary>
        public enum Gender
        {
            Female = Constants.GENDER_FEMALE,
            Male = Constants.GENDER_MALE,
            Unknown = Constants.GENDER_UNKNOWN
        }
    }
}
