/*
 * Loads one affair by handing the caller's Affair object to AffairAccess.Get, then copies the
 * first returned row back into that same object and records the creator and modifier display
 * names. IsFound tells the caller whether a row came back, and ResultSet keeps the raw data.
 * Affair must be set before Invoke, because it is both the lookup input and the output target.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessAffairFind:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Affair m_Affair;
    private DataSet m_ResultSet;
    /// <summary>
    /// False both when Get returns null and when its first table has no rows.
    /// </summary>
    private bool m_IsFound;
    private string m_CreatorName;
    private string m_ModifierName;

    public FenlaNor.Common.Affair Affair
    {
      get
      {
        return m_Affair;
      }
      set
      {
        m_Affair = value;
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


    public string CreatorName
    {
      get
      {
        return m_CreatorName;
      }
      set
      {
        m_CreatorName = value;
      }
    }

    public string ModifierName
    {
      get
      {
        return m_ModifierName;
      }
      set
      {
        m_ModifierName = value;
      }
    }


    #endregion 
    
    public ProcessAffairFind()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      AffairAccess objAccess=new AffairAccess();
    
      // The access object reads this same instance, so the lookup key is whatever the caller put
      // into Affair.
      objAccess.Affair=Affair;

      ResultSet=objAccess.Get();
      if(ResultSet!=null)
      {
        // Only the first row is used; any further rows remain only in ResultSet.
        if (ResultSet.Tables[0].Rows.Count != 0)
        {
            IsFound = true;
            // Fields are overwritten one at a time. If a Parse call throws on a value it cannot
            // read, Affair is left partly updated and IsFound is already true.
            Affair.AffairID = ResultSet.Tables[0].Rows[0]["AffairID"].ToString();
            Affair.AffairName = ResultSet.Tables[0].Rows[0]["AffairName"].ToString();
            Affair.AffairContent = ResultSet.Tables[0].Rows[0]["AffairContent"].ToString();
            Affair.StartDate = DateTime.Parse(ResultSet.Tables[0].Rows[0]["StartDate"].ToString());
            Affair.EndDate = DateTime.Parse(ResultSet.Tables[0].Rows[0]["EndDate"].ToString());
            Affair.IsImportant = bool.Parse(ResultSet.Tables[0].Rows[0]["IsImportant"].ToString());
            Affair.IsUrgent = bool.Parse(ResultSet.Tables[0].Rows[0]["IsUrgent"].ToString());
            Affair.Creator = ResultSet.Tables[0].Rows[0]["Creator"].ToString();
            Affair.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
            Affair.Modifier = ResultSet.Tables[0].Rows[0]["Modifier"].ToString();
            Affair.ModifyTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ModifyTime"].ToString());
            Affair.IsComplete = bool.Parse(ResultSet.Tables[0].Rows[0]["IsComplete"].ToString());
            // Display names come from their own columns and go into separate properties, not into
            // Affair.
            CreatorName = ResultSet.Tables[0].Rows[0]["EndUserName"].ToString();
            ModifierName = ResultSet.Tables[0].Rows[0]["ModifierName"].ToString();

        }
        else
        {
            IsFound = false;
        }
      }
      else
      {
        IsFound=false;
      }
    }
	}
}
