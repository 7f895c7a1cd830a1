/*
 * Asks EndUserAccess.Count for the number of users and exposes it as iCount. IsFound tells whether
 * a row came back.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    //查询用户数量
    public class ProcessEndUserCount : IBusinessLogic
    {
        public int iCount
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
            EndUserAccess eua = new EndUserAccess();

            DataSet resultSet = eua.Count();
            if (resultSet != null)
            {
                // iCount is set only when a row exists. Otherwise it keeps its previous value (0
                // on a new instance) and only IsFound changes.
                if (resultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;
                    // The count is read from the "iCount" column as text and parsed with
                    // int.Parse.
                    this.iCount = int.Parse(resultSet.Tables[0].Rows[0]["iCount"].ToString());
                }
                else
                    this.IsFound = false;
            }
            else
                this.IsFound = false;
        }
    }
}
