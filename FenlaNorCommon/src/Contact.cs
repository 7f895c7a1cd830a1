using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Contact
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// Active
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Address
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Birthday
        /// </summary>
        public DateTime birthday { get; set; }

        /// <summary>
        /// Contact Foreign Name
        /// </summary>
        public string ContactForeignName { get; set; }

        /// <summary>
        /// Contact ID
        /// </summary>
        public string ContactID { get; set; }

        /// <summary>
        /// Contact Information
        /// </summary>
        public ContactInformation ContactInformation { get; set; }

        /// <summary>
        /// Contact Name
        /// </summary>
        public string ContactName { get; set; }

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
        /// Custom Value7
        /// </summary>
        public string CustomValue7 { get; set; }

        /// <summary>
        /// Custom Value8
        /// </summary>
        public string CustomValue8 { get; set; }

        /// <summary>
        /// Custom Value9
        /// </summary>
        public string CustomValue9 { get; set; }

        /// <summary>
        /// Custom Value10
        /// </summary>
        public string CustomValue10 { get; set; }

        /// <summary>
        /// Department
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Gender
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// Office Phone
        /// </summary>
        public string OfficePhone { get; set; }

        /// <summary>
        /// Position
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }
    }
}
