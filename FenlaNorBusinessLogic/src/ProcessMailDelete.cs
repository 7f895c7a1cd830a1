/*
 * Removes mail through MailAccess.Delete, with only the Recipient property set on the access
 * object beforehand. No Mail object is passed, and Invoke keeps no result or row count.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessMailDelete:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Recipient m_Recipient;

    public FenlaNor.Common.Recipient Recipient
    {
      get
      {
        return m_Recipient;
      }
      set
      {
        m_Recipient = value;
      }
    }
    #endregion 
    
    public ProcessMailDelete()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      MailAccess objAccess=new MailAccess();
    
      objAccess.Recipient=Recipient;

      objAccess.Delete();
    }
	
	}
}
