/*
 * Code-behind for a page that creates a workflow group, mirroring the form-group page. Page_Load
 * sends sessions without an email to login and defaults the remaining keys. The save handler
 * copies the trimmed name plus the session user and company IDs into a WorkFlowTable and calls
 * WorkFlowGroupAdd.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using System.Data.SqlClient;

public partial class WorkFlow_WorkFlowGroupAdd : System.Web.UI.Page
{
    CompanyFacade objCompany = new CompanyFacade();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["email"] == null)
        {
            Session["email"] = "";
            // The redirect ends the request, so the key defaults below never run for a session
            // that has no email.
            Response.Redirect("../Login.aspx?logout=true");
        }
        if (Session["compID"] == null)
        {
            Session["compID"] = 0;
        }
        if (Session["userID"] == null)
        {
            // Without this default, Session["userID"].ToString() in btnSave_Click would throw a
            // NullReferenceException.
            Session["userID"] = 0;
        }
        if (Session["compName"] == null)
        {
            Session["compName"] = "";
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        WorkFlowTable objworkflowtable = new WorkFlowTable();

        objworkflowtable.WorkFlowGroupName = txtWorkFlowGroupName.Text.Trim();
        objworkflowtable.WorkFlowGroupCreatedUserID = Convert.ToInt32(Session["userID"].ToString());
        objworkflowtable.WorkFlowGroupCompanyID = Convert.ToInt32(Session["compID"]);

        objworkflowtable.WorkFlowGroupAdd();

        // The popup branch reloads the opener and closes this window. Otherwise, a GET redirect to
        // this page returns a blank form, so a browser refresh does not post the save again.
        if (Request.QueryString["POPUP"] != null && Convert.ToString(Request.QueryString["POPUP"]).Equals("1"))
        {
            Response.Write("<script language='javascript'>window.opener.reloadParent(1);window.close();</Script>");
        }
        else
        {
            Response.Redirect("WorkFlowGroupAdd.aspx");
        }        
    }
}
