using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Work Step
    /// StepStatus: In progress-1, Completed-2, Pending-3, Return-4.
    /// </summary>
    public class WorkStep
    {
        /// <summary>
        /// Work Step ID
        /// </summary>
        public string WorkStepID { get; set; }

        /// <summary>
        /// Work ID
        /// </summary>
        public string WorkID { get; set; }

        /// <summary>
        /// Step ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// Step Order
        /// </summary>
        public int StepOrder { get; set; }

        /// <summary>
        /// Step Name
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// Step Status
        /// </summary>
        public int StepStatus { get; set; }

        /// <summary>
        /// Responsible
        /// </summary>
        public string Responsible { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
