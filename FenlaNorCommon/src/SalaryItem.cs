namespace FenlaNor.Common
{
    /// <summary>
    /// Salary Item
    /// </summary>
    public class SalaryItem
    {
        /// <summary>
        /// Salary Item Code
        /// </summary>
        public string SalaryItemCode { get; set; }

        /// <summary>
        /// Salary Item ID
        /// </summary>
        public string SalaryItemID { get; set; }

        /// <summary>
        /// Salary Item Name1
        /// </summary>
        public string SalaryItemName1 { get; set; }

        /// <summary>
        /// Salary Item Name2
        /// </summary>
        public string SalaryItemName2 { get; set; }

        /// <summary>
        /// Salary Item Name3
        /// </summary>
        public string SalaryItemName3 { get; set; }

        /// <summary>
        /// Salary Item Name4
        /// </summary>
        public string SalaryItemName4 { get; set; }

        /// <summary>
        /// Salary Item Name5
        /// </summary>
        public string SalaryItemName5 { get; set; }
    }
}
