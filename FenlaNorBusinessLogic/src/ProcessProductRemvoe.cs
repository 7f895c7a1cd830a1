/*
 * Deletes a product by setting the Product property on a new ProductAccess and calling its Delete
 * method, so assign Product before calling Invoke.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic {
    public class ProcessProductRemvoe : IBusinessLogic {
        public Product Product {
            get;
            set;
        }

        public ProcessProductRemvoe() {
        }

        public void Invoke() {
            ProductAccess productAccess = new ProductAccess();

            productAccess.Product = this.Product;

            productAccess.Delete();
        }
    }
}
