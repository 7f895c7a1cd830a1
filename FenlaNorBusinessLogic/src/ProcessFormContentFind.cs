/*
 * Loads the form content tied to a workflow ID. It exposes the first row's ContentFinal text and
 * fills the Form created in the constructor with that row's FormID and CurrentVersion.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// The process of finding form content by work flow id.
    /// </summary>
    public class ProcessFormContentFind : IBusinessLogic
    {
        public ProcessFormContentFind()
        {
            // Creating Form here lets Invoke write into it without the caller supplying one.
            this.Form = new Form();
        }

        public String WorkFlowID { get; set; }

        public Boolean IsFormContentFound { get; set; }

        public String ContentFinal { get; set; }

        public Form Form { get; set; }

        public void Invoke()
        {
            FormContentAccess da = new FormContentAccess();

            da.WorkFlowID = this.WorkFlowID;

            DataSet DataSet = da.GetByWorkFlowID();

            // A null result or an empty first table sets IsFormContentFound false and leaves
            // ContentFinal and Form unchanged.
            if (DataSet != null && DataSet.Tables[0].Rows.Count != 0)
            {
                this.IsFormContentFound = true;

                this.ContentFinal = DataSet.Tables[0].Rows[0]["ContentFinal"].ToString();

                this.Form.FormID = DataSet.Tables[0].Rows[0]["FormID"].ToString();
                this.Form.CurrentVersion = Int32.Parse(DataSet.Tables[0].Rows[0]["CurrentVersion"].ToString());
            }
            else
            {
                this.IsFormContentFound = false;
            }
        }
    }
}
