/*
 * Deletes a fixed asset by giving the FixedAsset property to a new FixedAssetAccess and then
 * calling its Delete method, so assign FixedAsset first.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessFixedAssetRemove : IBusinessLogic {
        public FixedAsset FixedAsset {
            get;
            set;
        }

        public ProcessFixedAssetRemove() {
        }

        public void Invoke() {
            FixedAssetAccess fixedAssetAccess = new FixedAssetAccess();

            fixedAssetAccess.FixedAsset = this.FixedAsset;

            fixedAssetAccess.Delete();
        }
    }
}
