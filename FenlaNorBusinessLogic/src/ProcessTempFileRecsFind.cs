/*
 * Fetches all temporary file records through TempFileRecAcess.Gets with no filter and stores the
 * DataSet in ResultSet. IsFound is true only when it is non-null and its first table has rows.
 */
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessTempFileRecsFind : IBusinessLogic{
        public DataSet ResultSet {
            get;
            set;
        }

        public bool IsFound {
            get;
            set;
        }

        public ProcessTempFileRecsFind() {
        }

        public void Invoke() {
            TempFileRecAcess tempFileRecAccess = new TempFileRecAcess();

            this.ResultSet = tempFileRecAccess.Gets();

            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
