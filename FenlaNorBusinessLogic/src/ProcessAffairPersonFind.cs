/*
 * Looks up an affair person. Invoke hands AffairPerson to AffairAccess, keeps the data set from
 * GetAffairPerson in ResultSet, and sets IsAffairPersonFound from that data set's first table.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessAffairPersonFind : IBusinessLogic
    {
        public AffairPerson AffairPerson { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsAffairPersonFound { get; set; }

        public ProcessAffairPersonFind()
        {
        }

        public void Invoke()
        {
            AffairAccess access = new AffairAccess();
            access.AffairPerson = this.AffairPerson;
            this.ResultSet = access.GetAffairPerson();
            if (this.ResultSet != null)
            {
                // Only the first table is checked, and any row in it counts as found. A null data
                // set counts as not found.
                this.IsAffairPersonFound = (this.ResultSet.Tables[0].Rows.Count != 0);
            }
            else
            {
                this.IsAffairPersonFound = false;
            }
        }
    }
}
