/*
 * Searches receipts by passing the Receipt property, together with a StartTime to EndTime window,
 * to ReceiptAccess.Gets and keeps the DataSet in ResultSet. IsFound is true only when that DataSet
 * exists and its first table has rows. No row is copied back into Receipt.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessReceiptsFind:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Receipt m_Receipt;
    private System.Data.DataSet m_ResultSet;
    /// <summary>
    /// DateTime fields default to DateTime.MinValue, so a time left unset reaches the access layer
    /// as that value.
    /// </summary>
    private DateTime m_StartTime;
    private DateTime m_EndTime;
    private bool m_IsFound;

    public FenlaNor.Common.Receipt Receipt
    {
      get
      {
        return m_Receipt;
      }
      set
      {
        m_Receipt = value;
      }
    }

    public System.Data.DataSet ResultSet
    {
      get
      {
        return m_ResultSet;
      }
      set{
        m_ResultSet=value;
      }
    }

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
    #endregion 
    
    public ProcessReceiptsFind()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      ReceiptAccess objAccess=new ReceiptAccess();
    
      objAccess.Receipt=Receipt;

      // Both bounds are copied on every call, whether or not the caller set them.
      objAccess.StartTime=StartTime;
      objAccess.EndTime=EndTime;

      ResultSet=objAccess.Gets();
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
