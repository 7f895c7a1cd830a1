/*
 * Fills the two heading labels of the new-notice page with localized text on the first request. If
 * the session language is missing or not numeric, it falls back to language 3.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Administrative_NewNotice : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;

            try {
                // The value from short.Parse widens to int. A value outside short range throws and
                // also takes the fallback.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch{
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblNoticeManagement.Text = uiMsg.get(lang, "common.administrative.NewNotice");
            lblNewNotice.Text = uiMsg.get(lang, "common.administrative.NoticeManagement");
        }
    }
}
