/*
 * Hands the Company entity to the data-access Delete call; Invoke neither checks nor reports any
 * outcome.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCompanyRemove : IBusinessLogic
    {
        public Company Company { get; set; }

        public ProcessCompanyRemove()
        {
        }

        public void Invoke()
        {
            CompanyAccess companyAccess = new CompanyAccess();
            companyAccess.Company = Company;
            companyAccess.Delete();
        }
    }

}
