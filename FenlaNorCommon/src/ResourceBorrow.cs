using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Resource Borrow
    /// </summary>
    public class ResourceBorrow
    {
        /// <summary>
        /// Borrower
        /// </summary>
        public string Borrower { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Lend Time
        /// </summary>
        public DateTime LendTime { get; set; }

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

        /// <summary>
        /// Resource Borrow ID
        /// </summary>
        public string ResourceBorrowID { get; set; }

        /// <summary>
        /// Resource ID
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// Returner
        /// </summary>
        public string Returner { get; set; }

        /// <summary>
        /// Returner Time
        /// </summary>
        public DateTime ReturnerTime { get; set; }

        /// <summary>
        /// Return Time
        /// </summary>
        public DateTime ReturnTime { get; set; }
    }
}
