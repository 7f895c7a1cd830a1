/*
 * Saves a company's edits by giving the Company property to CompanyAccess and calling Update.
 * Invoke ignores anything Update might return and keeps no success flag, so callers learn nothing
 * about the outcome here.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessCompanyModify:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Company m_Company;

    public FenlaNor.Common.Company Company
    {
      get
      {
        return m_Company;
      }
      set
      {
        m_Company = value;
      }
    }
    #endregion 
    
    public ProcessCompanyModify()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      CompanyAccess objAccess=new CompanyAccess();
    
      objAccess.Company=Company;

      objAccess.Update();

    }
	
	}
}
