/*
 * Loads and saves a form's XML draft through hidden fields, keyed by the id query-string value. A
 * find process fills both a Form and a FormContent object in place. The draft goes into xmlstr and
 * the form's status into hidstatus. On upload the find is repeated, and a published form blocks
 * the save. Otherwise the posted XML is written as the new draft through a modify process.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class FormDesignerPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Form form = new Form();
            FormContent formContent = new FormContent();
            formContent.FormContentID = Request.QueryString["id"];
            ProcessFormFind pro = new ProcessFormFind();
            pro.Form = form;
            pro.FormContent = formContent;
            pro.Invoke();

            if (pro.IsFormFound)
            {
                // The editor is loaded from ContentDraft, and the upload handler writes back to
                // ContentDraft, so both sides work on the draft.
                this.xmlstr.Value = formContent.ContentDraft;
                this.hidstatus.Value = form.FormStatus.ToString();
            }
            else 
            {
                this.xmlstr.Value = "";
            }

        }
    }
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Form form = new Form();
            FormContent formContent = new FormContent();
            formContent.FormContentID = Request.QueryString["id"];
            ProcessFormFind pro = new ProcessFormFind();
            pro.Form = form;
            pro.FormContent = formContent;
            pro.Invoke();

            //published forms should not be modified
            if (pro.IsFormFound && form.FormStatus == (int)FenlaNor.Common.Form.FormStatusEnum.Published)
            {
                // A form that is not found is not blocked here and still goes to the modify step.
                return;
            }


            // A new FormContent carries only the ID and the posted draft into the modify process,
            // leaving out what the find loaded.
            formContent = new FormContent();
            ProcessFormContentModify process = new ProcessFormContentModify();
            process.FormContent = formContent;
            formContent.FormContentID = Request.QueryString["id"];
            formContent.ContentDraft = this.xmlstr.Value;
            process.Invoke();
        }
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Runs only when the page validators pass, and writes a script that clears window.opener
        // and closes the current browser window.
        if (IsValid)
            Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
