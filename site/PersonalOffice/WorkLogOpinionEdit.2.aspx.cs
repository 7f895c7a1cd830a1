/*
 * Lets the owner of a work log entry, or the session user with id 1, edit its comment, and shows
 * others a denial message with no save button. The entry id moves from the query string into a
 * hidden field, and saving re-reads it and checks ownership again before writing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class PersonalOffice_WorkLogOpinionEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The hidden field keeps the id across postbacks, which skip this block.
            hidWorkLogID.Value = Common.CheckNull(Request.QueryString["id"]);
            int i_wid = Common.CheckNumber(hidWorkLogID.Value);
            int i_uid = Common.CheckNumber(Session["user_id"]);
            if (i_wid != 0)
            {
                clsWorklog objWL = new clsWorklog();
                DataRow drWL = objWL.GetWorklogDetails(i_wid);
                if (Common.CheckNumber(drWL["u_id"]) == i_uid || i_uid == 1)
                {
                    txtComment.Text = Common.CheckNull(drWL["wk_comment"]);
                }
                else
                {
                    lblEditComment.Text = "Permission Denied!!";
                    btnSave.Visible = false;
                }
            }
            else
            {
                lblEditComment.Text = "Permission Denied!!";
                btnSave.Visible = false;
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Removes every occurrence of the marker text, not only a leading one; if nothing is left,
        // nothing is saved.
        string s_comment = txtComment.Text.Trim().Replace("Removed by script : ","");
        if (s_comment != "")
        {
            clsWorklog objWL = new clsWorklog();
            int i_wid = Common.CheckNumber(hidWorkLogID.Value);
            int i_uid = Common.CheckNumber(Session["user_id"]);
            if (i_wid == 0)
            {
                lblEditComment.Text = "Permission Denied!!";
                btnSave.Visible = false;
                return;
            }
            // The check is repeated because the hidden field's value comes back with the posted
            // form.
            DataRow drWL = objWL.GetWorklogDetails(i_wid);
            if (drWL == null || (Common.CheckNumber(drWL["u_id"]) != i_uid && i_uid != 1))
            {
                lblEditComment.Text = "Permission Denied!!";
                btnSave.Visible = false;
                return;
            }
            objWL.UpdateWorkLogComment(s_comment, i_wid);
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        ShowAllRecord();
    }

    private void ShowAllRecord()
    {
        // Uses the "wl" query parameter, not the entry id in the hidden field.
        Response.Redirect("WorkLog_Details_V2.aspx?t=1&wid=" + Request.QueryString["wl"].Trim());
    }
}
