/*
 * Finds a form by the first criterion the caller filled and copies the first matching row into the
 * caller's Form and FormContent objects. Both objects must be set before Invoke, because the
 * branch tests read their properties directly. The lookup order is FormID, then FormGroupID, then
 * FormContentID, then FormStatus. When none of these applies, ResultSet becomes null and
 * IsFormFound false.
 */
using System;
using System.Data;

using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessFormFind : IBusinessLogic
    {
        public Common.Form Form { get; set; }

        public Common.FormContent FormContent { get; set; }

        public ProcessFormFind()
        {
        }

        public Boolean IsFormFound { get; set; }

        public DataSet ResultSet { get; set; }

        public void Invoke()
        {
            FormAccess da = new FormAccess();
            da.Form = this.Form;
            da.FormContent = this.FormContent;

            // Priority example: with FormID empty and FormGroupID set, GetByGroupID runs even if
            // FormContentID is also filled.
            if(da.Form.FormID != null && da.Form.FormID != "")
            {
                this.ResultSet = da.GetByID();
            }
            else if(da.Form.FormGroupID != null && da.Form.FormGroupID != "")
            {
                this.ResultSet = da.GetByGroupID();
            }
            //根据表单内容的id查询表单内部
            else if(da.FormContent.FormContentID != null && da.FormContent.FormContentID != "")
            {
                this.ResultSet = da.GetByContentID();
            }
            //根据表单启用状态查询表单
            else if(da.Form.FormStatus == Common.Constants.FORM_DRAFT || da.Form.FormStatus == Common.Constants.FORM_FINAL || da.Form.FormStatus == Common.Constants.FORM_ALL)
            {
                this.ResultSet = da.GetByStatus();
            }
            else
            {
                // Setting ResultSet to null here stops a reused instance from keeping an earlier
                // call's rows.
                this.ResultSet = null;
            }

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFormFound = false;
                }
                else
                {
                    this.IsFormFound = true;

                    // One row fills both objects, and FormID goes to both Form.FormID and
                    // FormContent.FormID. The numeric, boolean and date columns are parsed from
                    // text, which throws if a value is null or malformed.
                    Form.FormID = this.ResultSet.Tables[0].Rows[0]["FormID"].ToString();
                    Form.FormName = this.ResultSet.Tables[0].Rows[0]["FormName"].ToString();
                    Form.FormGroupID = this.ResultSet.Tables[0].Rows[0]["FormGroupID"].ToString();
                    Form.CurrentVersion = Int32.Parse(this.ResultSet.Tables[0].Rows[0]["CurrentVersion"].ToString());
                    Form.FormStatus = Int32.Parse(this.ResultSet.Tables[0].Rows[0]["FormStatus"].ToString());
                    Form.WorkFlow = Boolean.Parse(this.ResultSet.Tables[0].Rows[0]["WorkFlow"].ToString());
                    FormContent.FormContentID = this.ResultSet.Tables[0].Rows[0]["FormContentID"].ToString();
                    FormContent.FormID = this.ResultSet.Tables[0].Rows[0]["FormID"].ToString();
                    FormContent.FormVersion = Int32.Parse(this.ResultSet.Tables[0].Rows[0]["FormVersion"].ToString());
                    FormContent.ContentDraft = this.ResultSet.Tables[0].Rows[0]["ContentDraft"].ToString();
                    FormContent.ContentFinal = this.ResultSet.Tables[0].Rows[0]["ContentFinal"].ToString();
                    FormContent.Creator = this.ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                    FormContent.CreateTime = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    FormContent.Modifier = this.ResultSet.Tables[0].Rows[0]["Modifier"].ToString();
                    FormContent.ModifyTime = DateTime.Parse(this.ResultSet.Tables[0].Rows[0]["ModifyTime"].ToString());
                }
            }
            else
            {
                this.IsFormFound = false;
            }
        }
    }
}
