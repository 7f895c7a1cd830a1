/*
 * Loads one project plan. The caller's ProjectPlan object goes to ProjectPlanAccess.Get as the
 * lookup, and the first row of the result is copied back into that same object. IsFound reports
 * whether any row came back, and ResultSet holds the raw data.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessProjectPlanFind:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.ProjectPlan m_ProjectPlan;
    private DataSet m_ResultSet;
    private bool m_IsFound;

    public FenlaNor.Common.ProjectPlan ProjectPlan
    {
      get
      {
        return m_ProjectPlan;
      }
      set
      {
        m_ProjectPlan = value;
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
    
    public ProcessProjectPlanFind()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      ProjectPlanAccess objAccess=new ProjectPlanAccess();
    
      objAccess.ProjectPlan=ProjectPlan;

      ResultSet=objAccess.Get();
      if(ResultSet!=null)
      {
            if (ResultSet.Tables[0].Rows.Count != 0)
            {
                IsFound = true;
                // Caching the first row avoids repeating the table lookup for each column; any
                // later rows are ignored.
                DataRow row = ResultSet.Tables[0].Rows[0];

                ProjectPlan.ProjectPlanID = row["ProjectPlanID"].ToString();
                // PlanNo must hold integer text, so "3" gives 3. Anything else throws
                // FormatException, leaving ProjectPlanID already overwritten and IsFound already
                // true.
                ProjectPlan.PlanNo = int.Parse(row["PlanNo"].ToString());
                ProjectPlan.ProjectID = row["ProjectID"].ToString();
                ProjectPlan.PlanName = row["PlanName"].ToString();
                ProjectPlan.PersonInCharge = row["PersonInCharge"].ToString();
                ProjectPlan.PlanContent = row["PlanContent"].ToString();
                // Dates are parsed from their string form using the current culture's rules.
                ProjectPlan.StartDate = DateTime.Parse(row["StartDate"].ToString());
                ProjectPlan.EndDate = DateTime.Parse(row["EndDate"].ToString());
            }
            else
                IsFound = false;
      }
      else
      {
        IsFound=false;
      }
    }
	}
}
