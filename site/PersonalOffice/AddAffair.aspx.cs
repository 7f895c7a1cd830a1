/*
 * Runs only on the first load of the add-affair page and fills its three labels with localized
 * text, using the language id stored in the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_AddAffair : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // Int16.Parse is used, so the id must fit a 16-bit value. A missing session entry
                // throws on ToString and lands in the catch.
                languageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                // Any failure to read or parse the session language falls back to this fixed id
                // instead of stopping the page.
                languageID = 3;
            }
            //Make consistency with the page title and button of template's common pages
            UIMessageManager ui = UIMessageManager.getInstance();
            lblPersonalSchedule.Text = ui.get(languageID, "common.affair.PersonalSchedule");
            lblDepartmentSchedule.Text = ui.get(languageID, "common.affair.DepartmentSchedule");
            lblAddAffair.Text = ui.get(languageID, "common.affair.AddAffair");
        }
    }
}
