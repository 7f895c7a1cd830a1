/*
 * Runs SQLStatement through UpgradeAccess.ExecuteSQL2, storing its integer result in iCount and
 * recording in IsOK whether the call completed.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
	public class ProcessUpgradeExecuteSQL2 : IBusinessLogic
	{
    #region Input/Output Declaration
    private string m_SQLStatement;
    private int m_iCount;
    private bool m_IsOK;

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

    public int iCount
    {
      get
      {
        return m_iCount;
      }
      set
      {
        m_iCount = value;
      }
    }

    public bool IsOK
    {
      get
      {
        return m_IsOK;
      }
      set
      {
        m_IsOK = value;
      }
    }

    #endregion

    public ProcessUpgradeExecuteSQL2()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      UpgradeAccess objAccess=new UpgradeAccess();

      objAccess.SQLStatement = SQLStatement;

      try
      {
          // This call sits inside the try, so any exception it raises is swallowed and shows up
          // only as IsOK being false.
          iCount = objAccess.ExecuteSQL2();

          IsOK = true;
      }
      catch
      {
        // iCount keeps its previous value on failure, so read it only when IsOK is true.
        IsOK = false;
      }
    }
	
	}
}
