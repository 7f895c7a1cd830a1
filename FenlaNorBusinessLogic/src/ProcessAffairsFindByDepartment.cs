/*
 * Looks up a department's affairs over a date range through AffairAccess and reports whether any
 * row came back. The caller sets DepartmentID, FromDate and ToDate before Invoke, then reads
 * ResultSet and IsFound.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //按日期查询部门事物
    public class ProcessAffairsFindByDepartment : IBusinessLogic
    {
        public string DepartmentID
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

        /// <summary>
        /// The affairs of the department's people between FromDate and ToDate.
        /// </summary>
        public void Invoke()
        {
            AffairAccess aa = new AffairAccess();

            // The three filters are copied onto a new AffairAccess on each call, so no filter
            // value carries over from an earlier call.
            aa.DepartmentID = this.DepartmentID;
            aa.FromDate = this.FromDate;
            aa.ToDate = this.ToDate;

            ResultSet = aa.GetsByDepartment();
            // A null result and an empty first table both leave IsFound false, and only the first
            // table is looked at.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;
        }
    }
}
