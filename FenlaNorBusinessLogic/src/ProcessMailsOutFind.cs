/*
 * Looks up outgoing mail by passing both the Mail and Recipient properties to MailAccess.GetOut
 * and keeping the returned DataSet in ResultSet. IsMailFound is true only when that DataSet exists
 * and its first table has at least one row. No row data is copied back into Mail or Recipient, so
 * callers read results from ResultSet.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessMailsOutFind:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Mail m_Mail;
    private FenlaNor.Common.Recipient m_Recipient;
    private bool m_IsMailFound;
    private DataSet m_ResultSet;

    public FenlaNor.Common.Mail Mail
    {
      get
      {
        return m_Mail;
      }
      set
      {
        m_Mail = value;
      }
    }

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


    public bool IsMailFound
    {
      get
      {
        return m_IsMailFound;
      }
      set
      {
        m_IsMailFound = value;
      }
    }

    public DataSet ResultSet
    {
      get
      {
        return m_ResultSet;
      }
      set{
        m_ResultSet=value;
      }
    }
    #endregion 
    
    public ProcessMailsOutFind()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      MailAccess objAccess=new MailAccess();
    
      objAccess.Mail=Mail;
      // Both inputs are set before GetOut runs; a null one is passed on as is.
      objAccess.Recipient=Recipient;

      ResultSet=objAccess.GetOut();
      if(ResultSet!=null)
      {
        if(ResultSet.Tables[0].Rows.Count!=0)
        {
          IsMailFound=true;
        }
        else
        {
          IsMailFound=false;
        }
      }
      else
      {
        IsMailFound=false;
      }
    }
	
	}
}
