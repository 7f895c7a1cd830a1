/*
 * Runs the report query behind ReportsAccess.Get_F_1_1 for a time range and a bank account. It
 * copies StartTime, EndTime, BankAccount and EnablePrivateAccount onto the access object before
 * the call.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic {
    public class ProcessReportsFindF11 : IBusinessLogic{
        public DateTime StartTime {
            get;
            set;
        }

        public DateTime EndTime {
            get;
            set;
        }

        public DataSet ResultSet {
            get;
            set;
        }

        public string BankAccount {
            get;
            set;
        }

        public Boolean IsFound {
            get;
            set;
        }

        public Boolean EnablePrivateAccount {
            get;
            set;
        }

        public ProcessReportsFindF11() {
        }

        public void Invoke() {
            ReportsAccess reportsAccess = new ReportsAccess();

            reportsAccess.StartTime = this.StartTime;
            reportsAccess.EndTime = this.EndTime;
            // BankAccount is handed on under the access object's BankAccountID property. Unset
            // StartTime and EndTime keep DateTime.MinValue and are still passed.
            reportsAccess.BankAccountID = this.BankAccount;
            reportsAccess.EnablePrivateAccount = this.EnablePrivateAccount;

            this.ResultSet = reportsAccess.Get_F_1_1();
			
			// IsFound is true only for a non-null DataSet whose first table has rows. The caller
			// reads the report rows from ResultSet.
			if(ResultSet!=null){
                this.IsFound = (ResultSet.Tables[0].Rows.Count != 0);
            } else {
                IsFound = false;
            }
            
        }
    }
}
