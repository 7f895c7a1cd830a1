/*
 * Passes the EndUser property to EndUserAccess and calls its Limit operation, where the actual
 * change is decided. Invoke reports nothing back, so EndUser must be set before calling it.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessEndUserLimit:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.EndUser m_EndUser;

    public FenlaNor.Common.EndUser EndUser
    {
      get
      {
        return m_EndUser;
      }
      set
      {
        m_EndUser = value;
      }
    }
    #endregion 
    
    public ProcessEndUserLimit()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      EndUserAccess objAccess=new EndUserAccess();
    
      objAccess.EndUser=EndUser;
      objAccess.Limit();

    }
	
	}
}
