/*
 * Runs a keyword search through the general query data-access object, stores the returned DataSet
 * and sets IsFound when its first table has at least one row.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessGeneralQuery : IBusinessLogic
    {
        public String Keyword { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessGeneralQuery()
        {
        }

        public void Invoke()
        {
            GeneralQueryAccess da = new GeneralQueryAccess();

            da.Keyword = this.Keyword;

            this.ResultSet = da.Execute();

            // A null DataSet is handled like an empty one, so IsFound becomes false.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
