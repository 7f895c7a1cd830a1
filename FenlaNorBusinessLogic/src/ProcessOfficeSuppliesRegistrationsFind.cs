/*
 * Searches office supplies registrations: the OfficeSuppliesRegistration filter and the Keyword
 * text are handed to OfficeSuppliesRegistrationAccess.Gets, and the returned DataSet is kept in
 * ResultSet.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessOfficeSuppliesRegistrationsFind : IBusinessLogic
	{
        public OfficeSuppliesRegistration OfficeSuppliesRegistration { get; set; }
		public string Keyword { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

		public ProcessOfficeSuppliesRegistrationsFind()
		{
		}

		public void Invoke()
		{
			OfficeSuppliesRegistrationAccess OfficeSuppliesRegistrationAccess = new OfficeSuppliesRegistrationAccess();
            OfficeSuppliesRegistrationAccess.OfficeSuppliesRegistration = this.OfficeSuppliesRegistration;
			OfficeSuppliesRegistrationAccess.Keyword = this.Keyword;
			this.ResultSet = OfficeSuppliesRegistrationAccess.Gets();

            // IsFound is true only when a DataSet came back and its first table has rows; a null
            // result leaves ResultSet null and IsFound false.
            if (this.ResultSet != null)
            {
                this.IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
             
            }
            else
            {
                this.IsFound = false;
            }
        }
	}
}
