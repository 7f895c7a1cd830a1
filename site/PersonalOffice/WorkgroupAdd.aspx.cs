/*
 * Creates or edits a workgroup: a name, a system or user type, and a member list chosen from a
 * department tree. On first load, Page_Load fills localized text and reads the user's name mode.
 * It enables the system type only for users with the system-group bit in Session["PORight"]. When
 * the query string carries an id, it loads that group and its members. btnSave_Click and
 * btnDelete_Click both re-check rights through CanChangeWorkgroup before writing, then redirect to
 * Workgroup.aspx; HasSystemGroupRight holds the bit test that the save and rights paths share.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

/// <summary>
/// Implements IRequiresSessionState so Session is available; the protected fields are bound to the
/// page's server controls with matching IDs.
/// </summary>
public class PersonalOffice_WorkgroupAdd : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblAddWorkgroup;
    /// <summary>
    /// Holds the ID of the group being edited; btnSave_Click treats an empty value as a new group.
    /// </summary>
    protected HiddenField hidWorgroupID;
    /// <summary>
    /// Together with hidMessage, hidYes and hidNo, carries localized delete-confirmation text into
    /// the rendered page.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblWorkgroupName;
    protected TextBox txtWorkgroupName;
    protected RequiredFieldValidator valrWorkgroupName;
    protected Label lblWorkgroupMember;
    protected HtmlGenericControl divAddressee;
    protected TextBox txtAddressee;
    /// <summary>
    /// Shows existing members as "ID,name;" entries; saving reads txtAddressee, not this box.
    /// </summary>
    protected TextBox txtMember;
    protected RequiredFieldValidator valrAddressee;
    protected Label lblWorkgroupType;
    protected RadioButton radSystemGroup;
    protected RadioButton radUserGroup;
    protected HtmlInputButton btnSearch;
    protected Button btnSave;
    protected HtmlInputButton btnDelete;
    protected Button btnDeleteTrue;
    protected Label lblSelectStaff;
    protected Label lblSelectByDepartment;
    protected TreeView tvwDepartment;
    protected HtmlInputButton btnOK;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int langID;
            try
            {
                // short.Parse also throws for values beyond its range, such as 40000, so such a
                // language falls back to 3 just like a missing value.
                langID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langID = 3;
            }

            UIMessageManager umm = UIMessageManager.getInstance();

            hidTitle.Value = umm.get(langID, "common.label.DeleteConfirmation");
            hidMessage.Value = umm.get(langID, "common.message.DeleteWarning");
            hidYes.Value = umm.get(langID, "common.button.OK");
            hidNo.Value = umm.get(langID, "common.button.Cancel");
            lblSelectStaff.Text = umm.get(langID, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = umm.get(langID, "common.mail.SelectByDepartment");
            btnOK.Value = umm.get(langID, "common.button.OK");
            btnDelete.Value = umm.get(langID, "common.button.Delete");
            // The button is rendered but hidden with an inline style.
            btnDeleteTrue.Attributes.Add("style", "display:none");

            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind settingInvoker = new ProcessSettingFind();
            settingInvoker.Setting = setting;
            // The user's setting is fetched first because its NameMode decides how names are
            // formatted in both the member box and the department tree.
            settingInvoker.GetValidSetting();

            bool nameMode = settingInvoker.Setting.NameMode;

            //if PORight is NULL or equal zero,means the user can't add system group,the default is user group
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                radSystemGroup.Enabled = false;
            }
            else
            {
                // The mask string is a base-2 literal with one bit set; ANDing it with PORight
                // gives 0 unless that bit is present, so any PORight lacking the bit keeps the
                // system-group radio disabled.
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)//add system group right
                {
                    radSystemGroup.Enabled = false;
                }
            }

            // A missing or empty id means a new group, so the delete button is hidden.
            if (Request.QueryString["id"] == null || Request.QueryString["id"] == string.Empty)
            {
                lblAddWorkgroup.Text = umm.get(langID, "common.mail.NewWorkgroup");
                btnDelete.Attributes.Add("style", "display:none");
            }
            else
            {
                lblAddWorkgroup.Text = umm.get(langID, "common.mail.EditWorkgroupInfo");
                //*** Find Workgroup by id passed in ***
                FenlaNor.Common.Workgroup workgroupRequest = new FenlaNor.Common.Workgroup();
                workgroupRequest.WorkgroupID = Request.QueryString["id"].Trim();

                FenlaNor.BusinessLogic.ProcessWorkgroupFind workgroupFinder = new FenlaNor.BusinessLogic.ProcessWorkgroupFind();
                workgroupFinder.Workgroup = workgroupRequest;
                workgroupFinder.Invoke();

                if (workgroupFinder.IsWorkgroupFound)
                {
                    //Set Workgroup name/type input value
                    txtWorkgroupName.Text = workgroupFinder.Workgroup.WorkgroupName;
                    hidWorgroupID.Value = workgroupFinder.Workgroup.WorkgroupID;

                    // Any type other than system, including an unrecognized one, selects the user
                    // radio.
                    if (workgroupFinder.Workgroup.WorkgroupType == Constants.WORKGROUP_SYSTEM)
                    {
                        radSystemGroup.Checked = true;
                        radUserGroup.Checked = false;
                    }
                    else if (workgroupFinder.Workgroup.WorkgroupType == Constants.WORKGROUP_USER)
                    {
                        radSystemGroup.Checked = false;
                        radUserGroup.Checked = true;
                    }
                    else
                    {
                        radSystemGroup.Checked = false;
                        radUserGroup.Checked = true;
                    }

                    //*** Find Workgroup member by id passed in ***
                    FenlaNor.BusinessLogic.ProcessWorkgroupMemberFind workgroupMemberFinder = new FenlaNor.BusinessLogic.ProcessWorkgroupMemberFind();
                    FenlaNor.Common.WorkgroupMember memberRequest = new FenlaNor.Common.WorkgroupMember();
                    memberRequest.WorkgroupID = Request.QueryString["id"].Trim();
                    workgroupMemberFinder.WorkgroupMember = memberRequest;
                    workgroupMemberFinder.Invoke();
                    DataSet dstWorkgroupMemberList = workgroupMemberFinder.ResultSet;

                    //Display members in members textbox
                    if (workgroupMemberFinder.IsWorkgroupMemberFound)
                    {
                        // Each pass reads txtMember.Text back and appends one entry, so two
                        // members give "u1,<name>;u2,<name>;", with each name coming from
                        // Functions.GetComplexName.
                        foreach (DataRow drWorkgroupMember in dstWorkgroupMemberList.Tables[0].Rows)
                        {
                            string txtMemberText = txtMember.Text;
                            txtMemberText += drWorkgroupMember["EndUserID"].ToString();
                            txtMemberText += ",";
                            txtMemberText += Functions.GetComplexName(drWorkgroupMember["EndUserName"].ToString(), drWorkgroupMember["ForeignName"].ToString(), nameMode);
                            txtMemberText += ";";
                            txtMember.Text = txtMemberText;
                        }
                    }
                }
                else
                {
                    // When the id matches no group, the heading gets an error suffix and saving is
                    // disabled.
                    lblAddWorkgroup.Text += " Error: Records can't be found!";
                    btnSave.Enabled = false;
                }
            }

            lblWorkgroupName.Text = umm.get(langID, "common.mail.WorkgroupName");
            lblWorkgroupMember.Text = umm.get(langID, "common.mail.WorkgroupMember");
            lblWorkgroupType.Text = umm.get(langID, "common.mail.WorkgroupType");
            radSystemGroup.Text = umm.get(langID, "common.mail.SystemGroup");
            radUserGroup.Text = umm.get(langID, "common.mail.UserGroup");
            btnSave.Text = umm.get(langID, "common.button.Save");
            btnSearch.Value = umm.get(langID, "common.mail.MemberSelect");
            valrAddressee.ErrorMessage = umm.get(langID, "common.message.WorkgroupMemebersNeed");
            valrWorkgroupName.ErrorMessage = umm.get(langID, "common.message.WorkgroupNameNeed");

            // The tree is built only when it is empty and ProcessDepartmentRootFind reports a root
            // department; its onclick runs the client function OnClientTreeNodeChecked.
            if (tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind rootFinder = new ProcessDepartmentRootFind();
                Department departmentRequest = new Department();
                rootFinder.Department = departmentRequest;
                rootFinder.Invoke();

                if (rootFinder.IsRootDepartmentCreated)
                {
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                    Functions.CreateDepartmentUserTree(tvwDepartment, nameMode, "Workgroup", false, langID);
                }
            }
        }
    }

    /// <summary>
    /// btnSave click handler (save or modify)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid is false when a validator on the page fails, such as the required name or
        // addressee check.
        if (IsValid)
        {
            FenlaNor.Common.Workgroup workgroupRequest = new FenlaNor.Common.Workgroup();
            
            // An empty hidden ID gives a new group a fresh GUID; otherwise the stored group must
            // pass CanChangeWorkgroup, or the click returns without saving or redirecting.
            if (hidWorgroupID.Value == string.Empty)
            {
                workgroupRequest.WorkgroupID = System.Guid.NewGuid().ToString(); 
            }
            else
            {
                if (!CanChangeWorkgroup(hidWorgroupID.Value))
                {
                    return;
                }
                workgroupRequest.WorkgroupID = hidWorgroupID.Value; 
            }
                
            workgroupRequest.WorkgroupName = txtWorkgroupName.Text;

            // A checked system radio is not enough on its own: the bit test runs again, and every
            // other case stores a user group.
            if (radSystemGroup.Checked && HasSystemGroupRight())
            {
                workgroupRequest.WorkgroupType = Constants.WORKGROUP_SYSTEM;
            }
            else if (radUserGroup.Checked)
            {
                workgroupRequest.WorkgroupType = Constants.WORKGROUP_USER;
            }
            else
            {
                workgroupRequest.WorkgroupType = Constants.WORKGROUP_USER;
            }

            // The member list sent is the text of txtAddressee, and the owner is set to the
            // current session user.
            workgroupRequest.WorkgroupMember = txtAddressee.Text; ;
            workgroupRequest.OwnerID = Session["oaUserID"].ToString();

            FenlaNor.BusinessLogic.ProcessWorkgroupModify workgroupModifier = new FenlaNor.BusinessLogic.ProcessWorkgroupModify();
            workgroupModifier.Workgroup = workgroupRequest;
            workgroupModifier.Invoke();

            // Redirect ends the response, so nothing after it runs on this request.
            Response.Redirect("Workgroup.aspx");
        }
    }

    /// <summary>
    /// btnDelete click handler (delete)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Deletion needs a loaded group ID and the same rights check used for saving; otherwise
        // the click does nothing.
        if (!string.IsNullOrEmpty(hidWorgroupID.Value) && CanChangeWorkgroup(hidWorgroupID.Value))
        {
            FenlaNor.Common.Workgroup workgroupRequest = new FenlaNor.Common.Workgroup();
            workgroupRequest.WorkgroupID = hidWorgroupID.Value;

            FenlaNor.BusinessLogic.ProcessWorkgroupRemove workgroupRemover = new FenlaNor.BusinessLogic.ProcessWorkgroupRemove();
            workgroupRemover.Workgroup = workgroupRequest;
            workgroupRemover.Invoke();

            Response.Redirect("Workgroup.aspx");
        }
    }

    private bool HasSystemGroupRight()
    {
        // Returns false when PORight is absent; any value with the system-group bit set returns
        // true, whatever its other bits.
        return Session["PORight"] != null && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) != 0;
    }

    /// <summary>
    /// A group that cannot be found returns false, which blocks both save and delete.
    /// </summary>
    private bool CanChangeWorkgroup(string workgroupID)
    {
        FenlaNor.Common.Workgroup workgroupRequest = new FenlaNor.Common.Workgroup();
        workgroupRequest.WorkgroupID = workgroupID;

        FenlaNor.BusinessLogic.ProcessWorkgroupFind workgroupFinder = new FenlaNor.BusinessLogic.ProcessWorkgroupFind();
        workgroupFinder.Workgroup = workgroupRequest;
        workgroupFinder.Invoke();

        if (!workgroupFinder.IsWorkgroupFound)
        {
            return false;
        }
        if (workgroupFinder.Workgroup.WorkgroupType == Constants.WORKGROUP_SYSTEM)
        {
            return HasSystemGroupRight();
        }
        // Ownership is an exact, case-sensitive string comparison with the session user ID.
        return workgroupFinder.Workgroup.OwnerID == Session["oaUserID"].ToString();
    }

    /// <summary>
    /// Typed accessors that cast the context's profile and application instance.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
    }
}
