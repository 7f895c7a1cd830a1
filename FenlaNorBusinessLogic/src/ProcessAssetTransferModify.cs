/*
 * Passes AssetTransfer and DepartmentID together to the data-access Update in a single call.
 * Invoke returns nothing and sets no flag, so the caller gets no outcome back from this class.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessAssetTransferModify : IBusinessLogic
    {
        #region 是否正确地填写了表单

        public AssetTransfer AssetTransfer { get; set; }
        public string DepartmentID { get; set; }

        #endregion

        public ProcessAssetTransferModify()
        {

        }

        public void Invoke()
        {
            AssetTransferAccess assetTransferAccess = new AssetTransferAccess();
            assetTransferAccess.AssetTransfer = AssetTransfer;
            assetTransferAccess.DepartmentID = DepartmentID;
            assetTransferAccess.Update();
        }
    }
}
