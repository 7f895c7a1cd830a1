/*
 * Counts temporary file records by calling TempFileRecAcess.Count, which returns a DataSet, and
 * reading the cid column of its first row into Count.
 */
using System;
using System.Linq;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessTempFileRecCount : IBusinessLogic {
        public int Count {
            get;
            set;
        }
        public DataSet ResultSet {
            get;
            set;
        }

        public ProcessTempFileRecCount() {
        }

        public void Invoke() {
            TempFileRecAcess tempFileRecAccess = new TempFileRecAcess();

            this.ResultSet = tempFileRecAccess.Count();

            // Count falls back to 0 when the DataSet is null or its first table is empty.
            // int.Parse throws if cid is not whole-number text.
            if (this.ResultSet != null) {
                if (this.ResultSet.Tables[0].Rows.Count != 0) {
                    this.Count = int.Parse(this.ResultSet.Tables[0].Rows[0]["cid"].ToString());
                } else {
                    this.Count = 0;
                }
            } else {
                this.Count = 0;
            }
        }
    }
}
