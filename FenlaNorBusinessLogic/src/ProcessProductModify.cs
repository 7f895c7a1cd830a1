/*
 * Forwards the caller's Product to ProductAccess.Update and returns nothing. No result or status
 * is set on this class.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    /// <summary>
    /// 新增或修改产品。
    /// </summary>
    public class ProcessProductModify : IBusinessLogic {
        /// <summary>
        /// 获取或设置要保存的产品。
        /// </summary>
        public Product Product {
            get;
            set;
        }

        public ProcessProductModify() {
        }

        public void Invoke() {
            ProductAccess productAccess = new ProductAccess();

            productAccess.Product = this.Product;

            // Product must be set before Invoke. It is passed along unchanged.
            productAccess.Update();
        }
    }
}
