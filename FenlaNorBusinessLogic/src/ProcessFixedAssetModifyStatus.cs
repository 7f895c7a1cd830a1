using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// Passes the fixed asset's audit status, auditor and audit time to the data layer; the rest
    /// of the asset is left as stored. No result is reported.
    /// </summary>
    public class ProcessFixedAssetModifyStatus : IBusinessLogic
    {
        public FenlaNor.Common.FixedAsset FixedAsset { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.FixedAssetAccess access = new FenlaNor.DataAccess.Entity.FixedAssetAccess();
            access.FixedAsset = this.FixedAsset;
            access.UpdateStatus();
        }
    }
}
