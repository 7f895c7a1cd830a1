/*
 * Saves office supplies by assigning OfficeSupplies to OfficeSuppliesAccess and calling Update; no
 * result is reported back to the caller.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessOfficeSuppliesModify : IBusinessLogic
    {
        public FenlaNor.Common.OfficeSupplies OfficeSupplies { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.OfficeSuppliesAccess access = new FenlaNor.DataAccess.Entity.OfficeSuppliesAccess();
            access.OfficeSupplies = this.OfficeSupplies;
            access.Update();
        }
    }
}
