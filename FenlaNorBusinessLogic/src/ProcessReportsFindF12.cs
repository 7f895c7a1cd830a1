/*
 * Runs one report query through ReportsAccess.Get_F_1_2, supplying a time window, a bank account
 * ID and the EnablePrivateAccount switch, and keeps the raw DataSet in ResultSet. Nothing is
 * post-processed here; IsFound only says whether the first table holds rows. All four inputs are
 * copied to the access object on every call, so any left unset go through as their defaults.
 */
using System;
using System.Data;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic{

	public class ProcessReportsFindF12 : IBusinessLogic
	{
    #region Input/Output Declaration
    private DateTime m_StartTime;
    private DateTime m_EndTime;
    private DataSet m_ResultSet;
    /// <summary>
    /// Null if never set; passed on unchanged.
    /// </summary>
    private string m_BankAccountID;
    private bool m_IsFound;
    /// <summary>
    /// Defaults to false. It is passed straight to the access layer, which decides what it affects.
    /// </summary>
    private bool m_bEnablePrivateAccount;

    public DateTime StartTime
    {
      get
      {
        return m_StartTime;
      }
      set
      {
        m_StartTime = value;
      }
    }
    public DateTime EndTime
    {
      get
      {
        return m_EndTime;
      }
      set
      {
        m_EndTime = value;
      }
    }
    public DataSet ResultSet
    {
      get
      {
        return m_ResultSet;
      }
      set
      {
        m_ResultSet = value;
      }
    }
    public string BankAccountID
    {
      get
      {
        return m_BankAccountID;
      }
      set
      {
        m_BankAccountID = value;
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
    public bool EnablePrivateAccount
    {
       get{
          return m_bEnablePrivateAccount;
       }
       set{
          m_bEnablePrivateAccount=value;
       }
    }
    #endregion 
    
    public ProcessReportsFindF12()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      ReportsAccess objAccess=new ReportsAccess();
    
      objAccess.StartTime=StartTime;
      objAccess.EndTime=EndTime;
      objAccess.BankAccountID=BankAccountID;
      objAccess.EnablePrivateAccount=EnablePrivateAccount;

      ResultSet=objAccess.Get_F_1_2();
      if(ResultSet!=null)
      {
        IsFound=ResultSet.Tables[0].Rows.Count!=0;
      }
      else
      {
        IsFound=false;
      }
    }
	}
}
