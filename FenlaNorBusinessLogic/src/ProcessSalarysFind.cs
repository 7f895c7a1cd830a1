/*
 * Finds salary slips for a settlement month: Salary and SalaryDate go to SalaryAccess.Gets, and
 * the rows come back in ResultSet along with IsFound.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //根据结算月份查询指定月份工资条
    public class ProcessSalarysFind:IBusinessLogic
    {
        public Salary Salary
        {
            get;
            set;
        }
        public bool IsFound
        {
            get;
            set;
        }
        public DateTime SalaryDate
        {
            get;
            set;
        }
        public DataSet ResultSet
        {
            get;
            set;
        }
        public void Invoke()
        {
            SalaryAccess s = new SalaryAccess();
            s.Salary = this.Salary;
            s.SalaryDate = this.SalaryDate;
            this.ResultSet = s.Gets();
            // A null DataSet and an empty first table both give IsFound false; one or more rows
            // give true.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;
        }
    }
}
