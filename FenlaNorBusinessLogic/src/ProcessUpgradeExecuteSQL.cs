/*
 * Runs the statement in SQLStatement through UpgradeAccess.ExecuteSQL and turns the returned
 * object into a yes/no answer in IsFound.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
	public class ProcessUpgradeExecuteSQL : IBusinessLogic
	{
    #region Input/Output Declaration
    private string m_SQLStatement;
    private bool m_IsFound;

    public string  SQLStatement
    {
      get
      {
        return m_SQLStatement;
      }
      set
      {
        m_SQLStatement = value;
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

    public ProcessUpgradeExecuteSQL()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      UpgradeAccess objAccess=new UpgradeAccess();

      objAccess.SQLStatement = SQLStatement;

      // ExecuteSQL runs outside the try, so its own exceptions reach the caller; only the
      // conversion below is guarded.
      object i = objAccess.ExecuteSQL();

      try
      {
        // Only a result whose text is exactly "1" counts as found: 1 or "1" gives true, and 0 or 2
        // give false. A null result throws on ToString and ends in the catch.
        if (i.ToString() == "1")
        {
          IsFound = true;
        }
        else
        {
          IsFound = false;
        }
      }
      catch
      {
        IsFound = false;
      }
    }
	
	}
}
