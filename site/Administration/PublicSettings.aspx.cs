/*
 * Sets up the public settings page on first load. It localizes five labels and points the
 * frmCommon frame at Settings.aspx with a fixed id. It then shows each of three tags only when its
 * own bit is set in the session rights value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.Permission;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;

public partial class Administration_PublicSettings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang = 0;
            try
            {
                // A missing or non-numeric language entry throws and falls back to 3, as on the
                // other administration pages.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            this.lblBasicInfo.Text = UIMsg.get(lang, "common.administration.BasicInfo");
            this.lblCustomAttribute.Text = UIMsg.get(lang, "common.CRM.CustomAttribute");
            this.lblFileType.Text = UIMsg.get(lang, "common.label.FileType");
            this.lblPersonalSettings.Text = UIMsg.get(lang, "common.administration.PersonalSettings");
            this.lblPublicSettings.Text = UIMsg.get(lang, "common.administration.PublicSettings");

            // The frame source is set only on the first request, so it keeps whatever page the
            // frame navigated to without being reset here.
            this.frmCommon.Attributes.Add("src", "Settings.aspx?id=00000000-0000-0000-0000-000000000000");

            #region 权限设置

            // Each tag is tested against its own single-bit mask, and tag3 uses the same bit that
            // FileTypeEdit requires for saving and deleting. A missing or zero rights value hides
            // all three tags.
            if (Session["ADRight"] != null && int.Parse(Session["ADRight"].ToString()) != 0)
            {
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    tag2.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
            }
            else
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
            }

            #endregion
        }
    }
}
