/*
 * Builds the localized administration menu on the first load. The session language picks the
 * captions for the five links, and the session's ADRight bit field decides which of tag3, tag4 and
 * tag5 stay visible. Postbacks skip this setup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Administration_SubsidiaryManagement : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int oaLang;
            // A missing session value, or one that does not parse as an Int16, throws, and the
            // bare catch falls back to language 3.
            try
            {
                oaLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                oaLang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblCompanyInfo.Text = uiMsg.get(oaLang, "common.administration.CompanyInfo");
            lblSubsidiaryManagement.Text = uiMsg.get(oaLang, "common.administration.SubsidiaryManagement");
            lblDepartmentalManagement.Text = uiMsg.get(oaLang, "common.administration.DepartmentalManagement");
            lblUserManagement.Text = uiMsg.get(oaLang, "common.administration.UserManagement");
            lblRolesPermissions.Text = uiMsg.get(oaLang, "common.administration.RolesPermissions");

            //add rights control
            if (Session["ADRight"] == null)
            {
                tag3.Visible = false;
                tag4.Visible = false;
                tag5.Visible = false;
            }
            else
            {
                // Each test ANDs the rights value with a one-bit mask parsed from base 2, and a
                // zero result hides the tab. tag3 needs the same bit that DepartmentAdd checks,
                // and tag4 the same bit that UserAdd checks.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) tag3.Visible = false;
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0) tag4.Visible = false;
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0) tag5.Visible = false;
            }
        }
    }
}
