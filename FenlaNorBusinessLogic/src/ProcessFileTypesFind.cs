/*
 * Fetches all file types through FileTypeAccess.Gets with no filter input and keeps the DataSet in
 * ResultSet. IsFound is true only when that DataSet is non-null and its first table has rows.
 */
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessFileTypesFind : IBusinessLogic {
        public DataSet ResultSet {
            get;
            set;
        }
        public bool IsFound {
            get;
            set;
        }

        public ProcessFileTypesFind() {
        }

        public void Invoke() {
            FileTypeAccess fileTypeAccess = new FileTypeAccess();

            this.ResultSet = fileTypeAccess.Gets();

            if (ResultSet != null) {
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
        }
    }
}
