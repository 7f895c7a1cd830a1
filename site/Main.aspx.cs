/*
 * On first load only, sets the page title to the product name for the session's current language.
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
using FenlaNor.Permission;


public partial class Main : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage = 0;
            // A missing, non-numeric or out-of-range session value makes the parse throw, so
            // language 3 is used instead.
            try
            {
                currentLanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            this.Page.Title = GaldeLor.GetProductName(currentLanguage);
        }
    }
}
