/*
 * Looks up one form content by version and copies the first matching row back into the caller's
 * FormContent, setting IsFound and keeping the raw DataSet in ResultSet. FormContent is both the
 * search key handed to FormContentAccess.GetByVersion and the output, so it must be set before
 * Invoke.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormContentFindbyVersion : IBusinessLogic
    {
        public FormContent FormContent { get; set; }
        public bool IsFound { get; set; }
        public DataSet ResultSet { get; set; }

        public ProcessFormContentFindbyVersion()
        {
        }

        public void Invoke()
        {
            FormContentAccess FormContentAccess = new FormContentAccess();
            FormContentAccess.FormContent = this.FormContent;
            this.ResultSet = FormContentAccess.GetByVersion();

            // A null DataSet and an empty first table both set IsFound to false and leave
            // FormContent untouched.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    //将结果读入到FormContent中
                    this.IsFound = true;
                    DataRow DataRow = this.ResultSet.Tables[0].Rows[0];

                    this.FormContent.FormContentID = DataRow["FormContentID"].ToString();
                    this.FormContent.FormID = DataRow["FormID"].ToString();
                    // int.Parse and DateTime.Parse work on the column text and throw on an empty
                    // value, so FormVersion, CreateTime and ModifyTime must not be NULL.
                    this.FormContent.FormVersion = int.Parse(DataRow["FormVersion"].ToString());
                    this.FormContent.ContentDraft = DataRow["ContentDraft"].ToString();
                    this.FormContent.ContentFinal = DataRow["ContentFinal"].ToString();
                    // Creator and Modifier are filled from the CreatorName and ModifierName
                    // columns.
                    this.FormContent.Creator = DataRow["CreatorName"].ToString();
                    this.FormContent.CreateTime = System.DateTime.Parse(DataRow["CreateTime"].ToString());
                    this.FormContent.Modifier = DataRow["ModifierName"].ToString();
                    this.FormContent.ModifyTime = System.DateTime.Parse(DataRow["ModifyTime"].ToString());
                }
                else
                {
                    this.IsFound = false;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
