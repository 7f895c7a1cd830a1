/*
 * Passes the Payment property to PaymentAccess and calls UpdateToDraft, which carries out the
 * update. Invoke adds no logic of its own and keeps no result, so callers get no success signal
 * here.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
	public class ProcessPaymentModifyToDraft:IBusinessLogic
	{
    #region Input/Output Declaration
    private FenlaNor.Common.Payment m_Payment;

    public FenlaNor.Common.Payment Payment
    {
      get
      {
        return m_Payment;
      }
      set
      {
        m_Payment = value;
      }
    }
    #endregion 
    
    public ProcessPaymentModifyToDraft()
    {
    }
    public void Invoke()
    {
      //Use Data Access Layer

      PaymentAccess objAccess=new PaymentAccess();
    
      objAccess.Payment=Payment;

      objAccess.UpdateToDraft();

    }
	
	}
}
