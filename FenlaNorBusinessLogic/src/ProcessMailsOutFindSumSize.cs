/*
 * Gets a total size figure for outgoing mail from MailAccess.GetOutSumSize, with only the Mail
 * property as input. The first row's MailSize column is parsed into MailSize, and IsFound reports
 * whether a row came back.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessMailsOutFindSumSize:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Mail m_Mail;
    private bool m_IsFound;
    private long m_MailSize;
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

    public bool IsFound
    {
      get
      {
        return m_IsFound;
      }
      set
      {
        
        m_IsFound = value;
      }
    }

    public long MailSize
    {
      get
      {
        return m_MailSize;
      }
      set
      {
        m_MailSize = value;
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
    
    public ProcessMailsOutFindSumSize()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      MailAccess objAccess=new MailAccess();
    
      objAccess.Mail=Mail;


      ResultSet=objAccess.GetOutSumSize();
      if(ResultSet!=null)
      {
        if(ResultSet.Tables[0].Rows.Count!=0)
        {
          IsFound=true;
          // If the value's text is not a whole number, including the empty text of a DBNull,
          // long.Parse throws after IsFound has already been set true.
          MailSize=long.Parse(ResultSet.Tables[0].Rows[0]["MailSize"].ToString());
        }
        else
        {
          // MailSize keeps its previous value when nothing is found.
          IsFound=false;
        }
      }
      else
      {
        IsFound=false;
      }
    }
	
	}
}
