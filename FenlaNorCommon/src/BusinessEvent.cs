using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Business Event
    /// </summary>
    public class BusinessEvent
    {
        /// <summary>
        /// Activity Costs
        /// </summary>
        public decimal ActivityCosts { get; set; }

        /// <summary>
        /// Activity Effect
        /// </summary>
        public string ActivityEffect { get; set; }

        /// <summary>
        /// Activity Pattern
        /// </summary>
        public string ActivityPattern { get; set; }

        /// <summary>
        /// Contact Promoter
        /// </summary>
        public string ContactPromoter { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Customer ID
        /// </summary>
        public string CustomerID { get; set; }

        /// <summary>
        /// Custom Value1
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Custom Value2
        /// </summary>
        public string CustomValue2 { get; set; }

        /// <summary>
        /// Custom Value3
        /// </summary>
        public string CustomValue3 { get; set; }

        /// <summary>
        /// Custom Value4
        /// </summary>
        public string CustomValue4 { get; set; }

        /// <summary>
        /// Custom Value5
        /// </summary>
        public string CustomValue5 { get; set; }

        /// <summary>
        /// Custom Value6
        /// </summary>
        public string CustomValue6 { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Event ID
        /// </summary>
        public string EventID { get; set; }

        /// <summary>
        /// Event Location
        /// </summary>
        public string EventLocation { get; set; }

        /// <summary>
        /// Event Topic
        /// </summary>
        public string EventTopic { get; set; }

        /// <summary>
        /// Is Improtant
        /// </summary>
        public bool IsImprotant { get; set; }

        /// <summary>
        /// Is Urgent
        /// </summary>
        public bool IsUrgent { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Next Contact
        /// </summary>
        public string NextContact { get; set; }

        /// <summary>
        /// Next Contact By
        /// </summary>
        public string NextContactBy { get; set; }

        /// <summary>
        /// Next Contact Time
        /// </summary>
        public DateTime NextContactTime { get; set; }

        /// <summary>
        /// Next Contact Topic
        /// </summary>
        public string NextContactTopic { get; set; }

        /// <summary>
        /// Primary Contact
        /// </summary>
        public string PrimaryContact { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }
    }
}
