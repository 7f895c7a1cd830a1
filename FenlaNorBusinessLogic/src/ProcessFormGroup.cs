/*
 * Groups two form-group operations around FormGroupAccess: one deletes the FormGroup it is given,
 * the other loads every form group into ResultSet.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //移除单据组别
    public class ProcessFormGroupRemove:IBusinessLogic
    {
        public FormGroup FormGroup
        {
            get;
            set;
        }

        public void Invoke()
        {
            FormGroupAccess fga = new FormGroupAccess();
            fga.FormGroup = this.FormGroup;
            fga.Delete();
        }
    }

    //查询所有单据组别
    public class ProcessFormGroupFindAll:IBusinessLogic
    {
        public DataSet ResultSet
        {
            get;
            set;
        }
        public void Invoke()
        {
            FormGroupAccess fga = new FormGroupAccess();
            // No IsFound flag is computed here, so callers must check ResultSet for null and for
            // rows themselves.
            ResultSet = fga.GetAll();
        }
    }
}
