/*
 * Saves a fixed asset by giving FixedAsset to FixedAssetAccess and calling Update; nothing is
 * returned or checked here.
 */
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessFixedAssetModify : IBusinessLogic
    {
        public FenlaNor.Common.FixedAsset FixedAsset { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.FixedAssetAccess access = new FenlaNor.DataAccess.Entity.FixedAssetAccess();
            access.FixedAsset = this.FixedAsset;
            access.Update();
        }
    }
}
