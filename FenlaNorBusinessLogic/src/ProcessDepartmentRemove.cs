/*
 * Deletes a department by handing the Department property to DepartmentAccess and calling Delete.
 * The access layer decides which record goes, based on that object; Invoke keeps no flag or count
 * of removed rows.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessDepartmentRemove:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Department _department;

    public FenlaNor.Common.Department Department
    {
      get
      {
        return _department;
      }
      set
      {
        _department = value;
      }
    }

    #endregion 
    
    public ProcessDepartmentRemove()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      DepartmentAccess objAccess=new DepartmentAccess();
    
      objAccess.Department=Department;

      objAccess.Delete();
    }
	
	}
}
