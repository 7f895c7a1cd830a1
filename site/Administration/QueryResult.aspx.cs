/*
 * On first load this page picks a display language from the session and sets the result caption
 * from the message catalogue. It then points the frmCommon frame at the edit page matching the
 * gtype query value, passing gid as id and qr=qr. Postbacks change nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Administration_QueryResult : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int cL;
            // A missing oaCurrentLanguage session value, a non-numeric one, or one outside Int16
            // range throws here, and the page falls back to language 3.
            try
            {
                cL = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                cL = 3;
            }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();
            lblQueryResult.Text = uIMessageManager.get(cL, "common.administration.QueryResult");

            // Both gtype and gid must be non-empty. Any gtype other than the four names below
            // leaves the frame src unset.
            if (!String.IsNullOrEmpty(Request.QueryString["gtype"]) && !String.IsNullOrEmpty(Request.QueryString["gid"]))
            {
                if (Request.QueryString["gtype"] == "EndUser")
                {
                    frmCommon.Attributes.Add("src", "UserInfo.aspx?id=" + Request.QueryString["gid"] + "&qr=qr");
                }
                else if (Request.QueryString["gtype"] == "Staff")
                {
                    frmCommon.Attributes.Add("src", "../HR/StaffEdit.aspx?id=" + Request.QueryString["gid"] + "&qr=qr");
                }
                else if (Request.QueryString["gtype"] == "Customer")
                {
                    frmCommon.Attributes.Add("src", "../CRM/CustomerSupplierEdit.aspx?id=" + Request.QueryString["gid"] + "&qr=qr");
                }
                else if (Request.QueryString["gtype"] == "Contact")
                {
                    frmCommon.Attributes.Add("src", "../CRM/ContactEdit.aspx?id=" + Request.QueryString["gid"] + "&qr=qr");
                }
            }

            // A non-empty e value replaces the caption set above, so this check has to stay after
            // that assignment.
            if (!String.IsNullOrEmpty(Request.QueryString["e"]))
            {
                lblQueryResult.Text = uIMessageManager.get(cL, "common.administration.UserInfo");
            }
        }
    }
}
