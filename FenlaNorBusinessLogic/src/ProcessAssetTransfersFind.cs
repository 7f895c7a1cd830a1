/*
 * Fetches asset transfer records by handing AssetTransfer to AssetTransferAccess and exposing the
 * returned DataSet together with an IsFound flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有资产调拨记录
    public class ProcessAssetTransfersFind:IBusinessLogic
    {
        public AssetTransfer AssetTransfer
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }
        
        public bool IsFound
        {
            get;
            set;
        }

        public void Invoke()
        {
            AssetTransferAccess at = new AssetTransferAccess();

            at.AssetTransfer = this.AssetTransfer;
            ResultSet = at.Gets();
            // A null result and an empty first table both leave IsFound false, so callers should
            // check IsFound before reading rows.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
