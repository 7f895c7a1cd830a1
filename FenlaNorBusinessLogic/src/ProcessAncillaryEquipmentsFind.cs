/*
 * Looks up ancillary equipment rows for the criteria held in AncillaryEquipment. It exposes the
 * raw rows in ResultSet and whether any came back in IsFound.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
   public class ProcessAncillaryEquipmentsFind:IBusinessLogic
    {
        public AncillaryEquipment AncillaryEquipment { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessAncillaryEquipmentsFind()
        {
        }

        public void Invoke()
        {
            AncillaryEquipmentAccess ancillaryEquipmentAccess = new AncillaryEquipmentAccess();
            ancillaryEquipmentAccess.AncillaryEquipment = AncillaryEquipment;
            ResultSet = ancillaryEquipmentAccess.Gets();
            if (ResultSet != null)
            {
                // IsFound is true only when the first table holds at least one row; a null DataSet
                // yields false instead.
                IsFound=ResultSet.Tables[0].Rows.Count!=0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
