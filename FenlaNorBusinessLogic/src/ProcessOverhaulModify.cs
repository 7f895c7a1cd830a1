using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Passes the overhaul record to the data layer, which creates or updates it; no result is
    /// reported.
    /// </summary>
    public class ProcessOverhaulModify : IBusinessLogic
    {
        public Overhaul Overhaul { get; set; }

        public ProcessOverhaulModify()
        {
        }

        public void Invoke()
        {
            OverhaulAccess overhaulAccess = new OverhaulAccess();
            overhaulAccess.Overhaul = Overhaul;
            overhaulAccess.Update();
        }
    }
}
