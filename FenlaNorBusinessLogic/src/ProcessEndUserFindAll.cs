/*
 * Lists end users through EndUserAccess.GetAll and stores the returned DataSet in ResultSet.
 * IsEndUserFound is set when the first table has rows. No filter is handed to the access object. A
 * null DataSet and an empty table both leave the flag false.
 */
using System.Data;
using FenlaNor.DataAccess;

namespace FenlaNor.BusinessLogic
{
    public class ProcessEndUserFindAll : IBusinessLogic
    {
        public ProcessEndUserFindAll() { }
        public FenlaNor.Common.EndUser EndUser { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsEndUserFound { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.EndUserAccess access = new FenlaNor.DataAccess.Entity.EndUserAccess();
            ResultSet = access.GetAll();
            if (ResultSet != null)
            {
                IsEndUserFound = (ResultSet.Tables[0].Rows.Count == 0) ? false : true;
            }
            else
            {
                IsEndUserFound = false;
            }
        }
    }
}
