/*
 * Fetches recent office supplies registrations through GetRecent into ResultSet and sets IsFound
 * when the first table holds at least one row; nothing needs to be set before Invoke.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessOfficeSuppliesRegistrationRecentFind : IBusinessLogic
	{
        public bool IsFound { get; set; }
        public DataSet ResultSet { get; set; }

		public ProcessOfficeSuppliesRegistrationRecentFind()
		{
		}

		public void Invoke()
		{
            OfficeSuppliesRegistrationAccess OfficeSuppliesRegistrationAccess = new OfficeSuppliesRegistrationAccess();
			this.ResultSet = OfficeSuppliesRegistrationAccess.GetRecent();
            this.IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
		}
	}
}
