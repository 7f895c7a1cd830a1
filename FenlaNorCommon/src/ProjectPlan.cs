using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Project Plan
    /// </summary>
    public class ProjectPlan
    {
        /// <summary>
        /// End Date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Person In Charge
        /// </summary>
        public string PersonInCharge { get; set; }

        /// <summary>
        /// Plan Content
        /// </summary>
        public string PlanContent { get; set; }

        /// <summary>
        /// Plan Name
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// Plan No
        /// </summary>
        public int PlanNo { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// Project Plan ID
        /// </summary>
        public string ProjectPlanID { get; set; }

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
