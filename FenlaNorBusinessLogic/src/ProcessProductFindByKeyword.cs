/*
 * Searches products by keyword. Invoke passes Product to ProductAccess, stores the DataSet from
 * GetByKeyword in ResultSet, and sets IsFound when its first table has any row. Nothing is copied
 * back into Product.
 */
using System.Data;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
namespace FenlaNor.BusinessLogic
{
    public class ProcessProductFindByKeyword : IBusinessLogic
    {
        public FenlaNor.Common.Product Product { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public ProcessProductFindByKeyword() { }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ProductAccess access = new FenlaNor.DataAccess.Entity.ProductAccess();
            access.Product = this.Product;
            ResultSet = access.GetByKeyword();
            IsFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;

        }
    }
}
