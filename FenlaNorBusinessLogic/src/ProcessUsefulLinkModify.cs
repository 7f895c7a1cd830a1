/*
 * Saves an edited useful link by giving UsefulLink to UsefulLinkAccess.Update; Invoke returns
 * nothing and sets no flag.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //修改常用连接
    public class ProcessUsefulLinkModify:IBusinessLogic
    {
        public UsefulLink UsefulLink
        {
            get;
            set;
        }

        public void Invoke()
        {
            UsefulLinkAccess ul = new UsefulLinkAccess();
            ul.UsefulLink = this.UsefulLink;


            ul.Update();
        }
    }
}
