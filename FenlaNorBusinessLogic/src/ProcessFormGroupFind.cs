/*
 * Loads one form group. Invoke passes FormGroup to FormGroupAccess.Get and keeps the data set in
 * ResultSet. On a hit it copies the first row's ID, name and SystemPreset flag back into the same
 * FormGroup object.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormGroupFind : IBusinessLogic
    {
        public FormGroup FormGroup { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessFormGroupFind()
        {
        }

        public void Invoke()
        {
            FormGroupAccess access = new FormGroupAccess();
            access.FormGroup = this.FormGroup;
            this.ResultSet = access.Get();
            // The null check comes first because the other branch reads the first table of the
            // data set.
            if (this.ResultSet == null)
            {
                this.IsFound = false;
            }
            else
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    DataRow dataRow = this.ResultSet.Tables[0].Rows[0];
                    this.FormGroup.FormGroupID = dataRow["FormGroupID"].ToString();
                    this.FormGroup.FormGroupName = dataRow["FormGroupName"].ToString();
                    // Boolean.Parse throws a FormatException on an empty cell, after the ID and
                    // name have already been written.
                    this.FormGroup.SystemPreset = Boolean.Parse(dataRow["SystemPreset"].ToString());
                }
                else
                {
                    this.IsFound = false;
                }
            }
        }
    }
}
