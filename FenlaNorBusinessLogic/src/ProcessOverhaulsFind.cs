/*
 * Searches overhaul records through OverhaulAccess.Gets, using the Overhaul property as criteria,
 * and keeps the full result in ResultSet. No row is copied back into Overhaul; IsFound only says
 * whether any rows matched.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessOverhaulsFind:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Overhaul m_Overhaul;
    private bool m_IsFound;
    private DataSet m_ResultSet;

    public FenlaNor.Common.Overhaul Overhaul
    {
      get
      {
        return m_Overhaul;
      }
      set
      {
        m_Overhaul = value;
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
    
    public ProcessOverhaulsFind()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      OverhaulAccess objAccess=new OverhaulAccess();
    
      objAccess.Overhaul=Overhaul;

      ResultSet=objAccess.Gets();
      if(ResultSet!=null)
      {
        // True for one or more rows in the first table; a null DataSet gives false in the branch
        // below.
        IsFound=ResultSet.Tables[0].Rows.Count!=0;
      }
      else
      {
        IsFound=false;
      }
    }
	
	}
}
