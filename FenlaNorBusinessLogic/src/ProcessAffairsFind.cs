/*
 * Looks up a person's affairs between two dates. The caller sets AffairPerson, FromDate and
 * ToDate, calls Invoke, then reads ResultSet and IsFound.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //按日期查询个人事物
    public class ProcessAffairsFind:IBusinessLogic
    {
        public AffairPerson AffairPerson
        {
            get;
            set;
        }

        public DateTime FromDate
        {
            get;
            set;
        }

        public DateTime ToDate
        {
            get;
            set;
        }

        public DataSet ResultSet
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
            AffairAccess aa = new AffairAccess();

            aa.AffairPerson = this.AffairPerson;
            aa.FromDate = this.FromDate;
            aa.ToDate = this.ToDate;

            // ResultSet holds whatever the access layer returned, which may be null. IsFound is
            // true only when that set's first table has at least one row.
            ResultSet = aa.Gets();
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }
}
