/*
 * Sets the localized texts of the customer and supplier page on first load. It also hides tag1 and
 * tag2 when both the CRRight and CRRight2 session values are zero or absent. A missing or zero
 * entry is replaced by a 30-digit string of zeros, which int.Parse reads as 0, so both branches
 * reach the same zero test.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_CustomerSupplierAdd : System.Web.UI.Page
{
    protected Label lblCustomerInfo;
    protected HtmlGenericControl tag1;
    protected Label lblSupplierInfo;
    protected HtmlGenericControl tag2;
    protected Label lblNewCustomersSuppliers;
    protected HtmlGenericControl tag3;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int Language;
            // Falls back to language 3 when the session value is missing or cannot be parsed as an
            // Int16.
            try
            {
                Language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = 3;
            };
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            lblCustomerInfo.Text = UIMsg.get(Language, "common.CRM.CustomerInformation");
            lblSupplierInfo.Text = UIMsg.get(Language, "common.CRM.SupplierInformation");
            lblNewCustomersSuppliers.Text = UIMsg.get(Language, "common.CRM.NewCustomersSuppliers");


            string CRight;

            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                CRight = "000000000000000000000000000000";
            }
            else
            {
                CRight = Session["CRRight"].ToString();
            }

            string CRight2;

            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                CRight2 = "000000000000000000000000000000";
            }
            else
            {
                CRight2 = Session["CRRight2"].ToString();
            }

            // Both values must be zero to hide the two tags; e.g. CRRight "0" with CRRight2
            // missing gives 0 and 0, so tag1 and tag2 are hidden, while tag3 is never hidden here.
            if (int.Parse(CRight) == 0 && int.Parse(CRight2) == 0)
            {
                tag1.Visible = false;
                tag2.Visible = false;
            }

        }
    }
}
