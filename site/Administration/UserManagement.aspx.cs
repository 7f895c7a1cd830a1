/*
 * On the first request the page sets the localized captions and builds the department and user
 * tree into tvwDepartment. It then hides navigation tags according to rights bits held in session.
 * If ADRight is absent, tag2, tag3 and tag5 are all hidden; otherwise each tag is hidden when its
 * bit is clear, and tag1 and tag4 are left as declared.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// The user list that UserAdd, UserEdit and UserInfo return to: the organisation tree of departments and
/// users (Functions.CreateDepartmentUserTree); a department opens UserAdd, a user opens UserInfo in the frame
/// frmDepartment.
/// </summary>
public partial class Administration_UserManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // As on SubsidiaryList, any failure to read or parse the language falls back to
                // English.
                languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = FenlaNor.Common.Constants.LANGUAGE_ENGLISH;
            }

            UIMessageManager uiManager = UIMessageManager.getInstance();
            this.lblCompanyInfo.Text = uiManager.get(languageID, "common.administration.CompanyInfo");
            this.lblSubsidiaryManagement.Text = uiManager.get(languageID, "common.administration.SubsidiaryManagement");
            this.lblDepartmentalManagement.Text = uiManager.get(languageID, "common.administration.DepartmentalManagement");
            this.lblUserManagement.Text = uiManager.get(languageID, "common.administration.UserManagement");
            this.lblRolesPermissions.Text = uiManager.get(languageID, "common.administration.RolesPermissions");
            this.lblEndUserList.Text = uiManager.get(languageID, "common.administration.EndUserList");

            // The tree is built before the rights checks, so it is shown whatever rights the
            // session holds, including none.
            Functions.CreateDepartmentUserTree(this.tvwDepartment, false, "frmDepartment", true, languageID);

            if (Session["ADRight"] == null)
            {
                this.tag2.Visible = false;
                this.tag3.Visible = false;
                this.tag5.Visible = false;
                // Returning here skips the int.Parse below, which needs ADRight to be integer
                // text.
                return;
            }
            int right = int.Parse(Session["ADRight"].ToString());
            // Each mask is one bit: tag2 needs 2^28 (268435456), tag3 needs 2^27 (134217728) and
            // tag5 needs 2^25 (33554432). A right of 301989888, the sum of the first and third,
            // keeps tag2 and tag5 and hides tag3.
            if ((right & Convert.ToInt32("010000000000000000000000000000", 2)) == 0) this.tag2.Visible = false;
            if ((right & Convert.ToInt32("001000000000000000000000000000", 2)) == 0) this.tag3.Visible = false;
            if ((right & Convert.ToInt32("000010000000000000000000000000", 2)) == 0) this.tag5.Visible = false;
        }
    }
}
