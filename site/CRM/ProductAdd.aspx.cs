/*
 * Fills two labels of the product adding page with localized text on the first request only. It
 * takes the language number from session and falls back to 3 when that value is missing or not a
 * number. Postbacks leave the labels as they are.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CRM_ProductAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short iCurrentLanguage;
            //used to deal with languages,added in 2008-10-10
            try
            {
                iCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblProductInfo.Text = uiMsg.get(iCurrentLanguage, "common.CRM.ProductInformation");
            lblNewProducts.Text = uiMsg.get(iCurrentLanguage, "common.CRM.NewProducts");

        }
    }
}
