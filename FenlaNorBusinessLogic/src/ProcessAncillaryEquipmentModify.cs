using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Passes the ancillary equipment record to the data layer, which creates or updates it; no
    /// result is reported.
    /// </summary>
    public class ProcessAncillaryEquipmentModify : IBusinessLogic
    {
        public AncillaryEquipment AncillaryEquipment { get; set; }

        public ProcessAncillaryEquipmentModify()
        {
        }

        public void Invoke()
        {
            AncillaryEquipmentAccess ancillaryEquipmentAccess = new AncillaryEquipmentAccess();
            ancillaryEquipmentAccess.AncillaryEquipment = AncillaryEquipment;
            ancillaryEquipmentAccess.Update();
        }
    }
}
