/*
 * Fetches all temporary mail records through TempMailRecAcess.Gets with no filter. ResultSet holds
 * the DataSet, and IsFound is true only when it is non-null and its first table has rows.
 */
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessTempMailRecsFind : IBusinessLogic{
        public DataSet ResultSet {
            get;
            set;
        }

        public bool IsFound {
            get;
            set;
        }

        public ProcessTempMailRecsFind() {
        }

        public void Invoke() {
            TempMailRecAcess tempMailRecAcess = new TempMailRecAcess();

            this.ResultSet = tempMailRecAcess.Gets();

            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
