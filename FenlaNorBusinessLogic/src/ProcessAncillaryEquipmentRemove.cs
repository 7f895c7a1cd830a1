/*
 * Deletes an ancillary equipment record: Invoke hands the AncillaryEquipment property to a new
 * AncillaryEquipmentAccess and calls Delete, so AncillaryEquipment must be set before Invoke.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessAncillaryEquipmentRemove : IBusinessLogic
    {
        public AncillaryEquipment AncillaryEquipment { get; set; }

        public ProcessAncillaryEquipmentRemove()
        {
        }

        public void Invoke()
        {
            AncillaryEquipmentAccess AncillaryEquipmentAccess = new AncillaryEquipmentAccess();
            AncillaryEquipmentAccess.AncillaryEquipment = this.AncillaryEquipment;
            AncillaryEquipmentAccess.Delete();
        }
    }
}
