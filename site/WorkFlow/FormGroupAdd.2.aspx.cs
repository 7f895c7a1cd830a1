/*
 * Code-behind for a page that creates a form group. Page_Load sends sessions without an email to
 * the login page and gives missing company, user and name keys defaults. The save handler fills a
 * WorkFlowTable from the trimmed textbox and those session values, calls FormGroupAdd, and then
 * either closes a popup or reloads this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using System.Data.SqlClient;

public partial class WorkFlow_FormGroupAdd : System.Web.UI.Page
{
    CompanyFacade objCompany = new CompanyFacade();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect ends the request here, so the defaults below run only when an email is
        // present.
        if (Session["email"] == null)
        {
            Session["email"] = "";
            Response.Redirect("../Login.aspx?logout=true");
        }
        if (Session["compID"] == null)
        {
            // A 0 default keeps the Convert.ToInt32 and ToString calls in btnSave_Click from
            // failing on a missing key.
            Session["compID"] = 0;
        }
        if (Session["userID"] == null)
        {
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

        objworkflowtable.FormGroupName = txtFormGroupName.Text.Trim();
        objworkflowtable.FormGroupCreatedUserID = Convert.ToInt32(Session["userID"].ToString());
        objworkflowtable.FormGroupCompanyID = Convert.ToInt32(Session["compID"]);

        objworkflowtable.FormGroupAdd();

        // With POPUP=1, the script asks the opening window to reload through its reloadParent
        // function and then closes this window. Any other value, or no value, redirects to an
        // empty form.
        if (Request.QueryString["POPUP"] != null && Convert.ToString(Request.QueryString["POPUP"]).Equals("1"))
        {
            Response.Write("<script language='javascript'>window.opener.reloadParent(1);window.close();</Script>");
        }
        else
        {
            Response.Redirect("FormGroupAdd.aspx");
        }
    }
}
