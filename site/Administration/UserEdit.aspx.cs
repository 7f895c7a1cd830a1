/*
 * Loads one user, chosen by the "id" query value, into an edit form and saves the edited values
 * back. Page_Load sets label and validator text from UIMessageManager in the session language, and
 * hides the save button unless one bit is set in the session ADRight mask. Page_LoadComplete runs
 * after it: it fills the dropdowns, reads the user through ProcessEndUserFind and copies the
 * fields into the controls. On save, server validators check the name format, code uniqueness and
 * the status change; btnSaveModify_Click then builds an EndUser, may store an uploaded avatar, and
 * hands the result to ProcessEndUserModify.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;
using FenlaNor.Operational;
using FenlaNor.Permission;

public partial class Administration_UserEdit : System.Web.UI.Page
{
    /// <summary>
    /// Runs only on the first request; on a postback the label and validator texts set here come
    /// back from view state, so they are not rebuilt.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLanguageType;
            try
            {
                // short.Parse throws if the session entry is missing, is not numeric or is outside
                // the short range, and each of these cases falls back to language 3.
                intLanguageType = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguageType = 3;
            }
            UIMessageManager um = UIMessageManager.getInstance();
            lblUserInfoEdit.Text = um.get(intLanguageType, "common.administration.UserInfoEdit");
            lblUserAccount.Text = um.get(intLanguageType, "common.administration.UserAccount");
            lblPassword.Text = um.get(intLanguageType, "common.administration.Password");
            lblConfirmPassword.Text = um.get(intLanguageType, "common.administration.ConfirmPassword");
            lblUserName.Text = um.get(intLanguageType, "common.administration.UserName");
            lblForeignName.Text = um.get(intLanguageType, "common.administration.ForeignName") + um.get(intLanguageType, "common.label.Colon");
            lblGender.Text = um.get(intLanguageType, "common.administration.Gender") + um.get(intLanguageType, "common.label.Colon");
            lblDepartment.Text = um.get(intLanguageType, "common.administration.Department") + um.get(intLanguageType, "common.label.Colon");
            lblEndUserRole.Text = um.get(intLanguageType, "common.right.Role") + um.get(intLanguageType, "common.label.Colon");
            lblAddressLine.Text = um.get(intLanguageType, "common.administration.Address");
            lblForeignAddressLine.Text = um.get(intLanguageType, "common.administration.ForeignAddress");
            lblCity.Text = um.get(intLanguageType, "common.administration.City");
            lblState.Text = um.get(intLanguageType, "common.administration.State");
            lblCountry.Text = um.get(intLanguageType, "common.administration.Country");
            lblPostalCode.Text = um.get(intLanguageType, "common.administration.PostalCode");
            lblPhone.Text = um.get(intLanguageType, "common.administration.Phone") + um.get(intLanguageType, "common.label.Colon");
            lblMobileTelephone.Text = um.get(intLanguageType, "common.administration.MobileTelephone") + um.get(intLanguageType, "common.label.Colon");
            lblEmail.Text = um.get(intLanguageType, "common.administration.EMail") + um.get(intLanguageType, "common.label.Colon");
            lblFax.Text = um.get(intLanguageType, "common.administration.Fax");
            lblIM.Text = um.get(intLanguageType, "common.administration.IM") + um.get(intLanguageType, "common.label.Colon");
            lblMicroblog.Text = um.get(intLanguageType, "common.administration.Microblog") + um.get(intLanguageType, "common.label.Colon");
            lblEndUserStatus.Text = um.get(intLanguageType, "common.administration.EndUserStatus");
            btnSaveModify.Text = um.get(intLanguageType, "common.button.SaveModify");
            valrUserAccount.Text = um.get(intLanguageType, "common.message.AccountNeed");
            valxUserAccount.Text = um.get(intLanguageType, "common.message.AccountUsed");
            valrUserName.Text = um.get(intLanguageType, "common.message.UserNameNeed");
            valeEMail.ErrorMessage = um.get(intLanguageType, "common.message.EMailError");
            lblPasswordEditRemind.Text = um.get(intLanguageType, "common.message.PasswordEditRemind");
            lblPasswordEditRemind2.Text = um.get(intLanguageType, "common.message.PasswordEditRemind");
            valcConfirmPassword.ErrorMessage = um.get(intLanguageType, "common.message.ConfirmPasswordFail");
            btnReturn.Text = um.get(intLanguageType, "common.button.Return");
            lblAvatar.Text = um.get(intLanguageType, "common.administration.EndUserAvatar");
            lblReplaceAvatar.Text = um.get(intLanguageType, "common.administration.ReplaceAvatar");
            // When a file is picked in the browser, this client handler copies its path into the
            // element with id 'textfield' and calls PreviewImg.
            fuImage.Attributes.Add("onchange", "document.getElementById('textfield').value=this.value; PreviewImg(this);");
            btnBrowse.Value = um.get(intLanguageType, "common.button.Browse");
            valxEndUserStatus.ErrorMessage = um.get(intLanguageType, "common.message.LicenseWarning2");
            valxUserName.ErrorMessage = um.get(intLanguageType, "common.message.NameContainIllegalCharacter");
            valxForeignName.ErrorMessage = um.get(intLanguageType, "common.message.NameContainIllegalCharacter");

            //在权限不够情况下隐藏修改按钮
            if (Session["ADRight"] == null) 
            {
                btnSaveModify.Visible = false;
            }
            else
            {
                // The mask is parsed from a 30-digit binary string with a single 1, so the AND is
                // non-zero only when ADRight has that one bit set. Any other bits in ADRight have
                // no effect here.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    btnSaveModify.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// This runs after Page_Load, so it can turn the save button back on for the qr case further
    /// down. It also runs before the form is rendered, after the controls have their labels.
    /// </summary>
    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        int intLanguageType;
        try
        {
            intLanguageType = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            intLanguageType = 3;
        }
        UIMessageManager um = UIMessageManager.getInstance();

        // On a postback the method returns here, so the values the user posted are not overwritten
        // by the stored record.
        if (IsPostBack)
        {
            return;
        }

        dropGender.Items.Clear();
        ListItem liGender = new ListItem(um.get(intLanguageType, "common.label.Male"), "1");
        dropGender.Items.Add(liGender);
        liGender = new ListItem(um.get(intLanguageType, "common.label.Female"), "0");
        dropGender.Items.Add(liGender);

        // The list order is Normal, Forbid, Leave, but the values are "1", "3" and "2". The stored
        // status is later matched by value, not by position.
        dropEndUserStatus.Items.Clear();
        ListItem liEndUserStatus = new ListItem(um.get(intLanguageType, "common.label.Normal"), "1");
        dropEndUserStatus.Items.Add(liEndUserStatus);
        liEndUserStatus = new ListItem(um.get(intLanguageType, "common.label.Forbid"), "3");
        dropEndUserStatus.Items.Add(liEndUserStatus);
        liEndUserStatus = new ListItem(um.get(intLanguageType, "common.label.Leave"), "2");
        dropEndUserStatus.Items.Add(liEndUserStatus);

        // The lookup fills the same EndUser instance in place. That is why u and p.EndUser are
        // both read below for the same record.
        ProcessEndUserFind p = new ProcessEndUserFind();
        EndUser u = new EndUser();
        u.EndUserID = Request.QueryString["id"];
        p.EndUser = u;
        p.Invoke();

        lblEndUserRoleValue.Text = Functions.GetUserAllRoles(u.EndUserID,intLanguageType);

        //在界面显示更多用户信息
        if (u.Avatar == string.Empty)
        {
            // With no stored avatar, a stock image is chosen by gender: 1 gives man.png and any
            // other value gives woman.png.
            if (u.Gender == 1)
            {
                imgAvatar.ImageUrl = "../Images/Mail/man.png";
            }
            else
            {
                imgAvatar.ImageUrl = "../Images/Mail/woman.png";
            }
        }
        else
        {
            // The stored file name is kept in a hidden field so that a save without a new upload
            // can keep the same avatar.
            hidImage.Value = u.Avatar;
            imgAvatar.ImageUrl = "../UserData/" + u.EndUserID + "/" + u.Avatar;
        }
        txtEndUserID.Text = p.EndUser.EndUserID;
        txtEndUserCode.Text = p.EndUser.EndUserCode;
        txtUserName.Text = p.EndUser.EndUserName;
        txtForeignName.Text = p.EndUser.ForeignName;
        ListItem li = new ListItem();
        // FindByValue returns null when the stored value has no matching item; the current
        // selection is then left as it is.
        li = dropGender.Items.FindByValue(p.EndUser.Gender.ToString());
        if (li != null)
        {
            dropGender.ClearSelection();
            li.Selected = true;
        }
        txtAddressID.Text = p.EndUser.Address.AddressID;
        txtAddressLine.Text = p.EndUser.Address.AddressLine;
        txtForeignAddressLine.Text = p.EndUser.Address.ForeignAddressLine;
        txtCity.Text = p.EndUser.Address.City;
        txtState.Text = p.EndUser.Address.State;
        txtCountry.Text = p.EndUser.Address.Country;
        txtPostalCode.Text = p.EndUser.Address.PostalCode;
        txtContactInformationID.Text = p.EndUser.ContactInformation.ContactInformationID;
        txtPhone.Text = p.EndUser.ContactInformation.Phone;
        txtMobileTelephone.Text = p.EndUser.ContactInformation.MobileTelephone;
        txtFax.Text = p.EndUser.ContactInformation.Fax;
        txtEmail.Text = p.EndUser.ContactInformation.Email;
        txtIM.Text = p.EndUser.ContactInformation.IM;
        txtMicroblog.Text = p.EndUser.ContactInformation.Microblog;
        li = dropEndUserStatus.Items.FindByValue(p.EndUser.EndUserStatus.ToString());
        if (li != null)
        {
            dropEndUserStatus.ClearSelection();
            li.Selected = true;
        }
        // This keeps the status as it was loaded, so that isExceedLimit can compare it with the
        // status chosen on save.
        hidEndUserStatus.Value = p.EndUser.EndUserStatus.ToString();
        // The department list has to be filled before the stored DepartmentID can be matched
        // against its items.
        Functions.DropDepartmentInit(dropDepartment);
        li = dropDepartment.Items.FindByValue(p.EndUser.Department.DepartmentID);
        if (li != null)
        {
            dropDepartment.ClearSelection();
            li.Selected = true;
        }
        // For a system-preset user, the account code is made read-only and the status cannot be
        // changed.
        if (p.EndUser.SystemPreset == true)
        {
            lblEndUserCodeCheck.Text = um.get(intLanguageType, "common.message.SystemReserve");
            txtEndUserCode.Attributes.Add("Readonly", "true");
            txtEndUserCode.CssClass = "txtwm txtreadonly";
            dropEndUserStatus.Enabled = false;
        }
        // The qr path applies only when the id being edited is the logged-in user's own id. In
        // that case the code, name, department and status are locked.
        if (!string.IsNullOrEmpty(Request.QueryString["qr"]) && Request.QueryString["id"] == Session["oaUserID"].ToString())//技能树，qr二维码过来说明设置
        {
            txtEndUserCode.Attributes.Add("Readonly", "true");
            txtEndUserCode.CssClass = "txtwm txtreadonly";
            txtUserName.Attributes.Add("Readonly", "true");
            txtUserName.CssClass = "txtwm txtreadonly";

            dropDepartment.Enabled = false;
            dropEndUserStatus.Enabled = false;

            // The button is shown again even if Page_Load hid it for lack of the ADRight bit, so
            // users can edit their own record.
            btnSaveModify.Visible = true;
        }
    }

    /// <summary>
    /// The check runs only when the status goes from something other than 1 to 1. For example, 3 →
    /// 1 calls GaldeLor.Check, but 1 → 3 or 2 → 2 passes without it. If the check fails, the
    /// LicenseWarning2 message set in Page_Load is shown.
    /// </summary>
    protected void isExceedLimit(object sender, ServerValidateEventArgs e)
    {
        // hidEndUserStatus was filled on the first load. int.Parse would throw if that value were
        // empty.
        if (int.Parse(hidEndUserStatus.Value) == 1)//如果用户一开始就是在线状态，则肯定不会超过人数限制，直接返回真
        {
            e.IsValid = true;
            return;
        }
        else
        {
            if (int.Parse(dropEndUserStatus.SelectedValue) != 1)//若编辑后的状态为非在线，则不会超过人数限制，返回真
            {
                e.IsValid = true;
                return;
            }
        }
        GaldeLor l = new GaldeLor();
        e.IsValid = l.Check();
    }
    /// <summary>
    /// Functions.checkNameLegality decides which characters are allowed. The same rule is used for
    /// the foreign name below.
    /// </summary>
    protected void checkNameFormat(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality(txtUserName.Text);
    }
    protected void checkForeignNameFormat(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality(txtForeignName.Text);
    }
    /// <summary>
    /// Looks up a user by the entered account code. The code counts as taken only when some other
    /// user owns it.
    /// </summary>
    protected void isEndUserCodeExist(object sender, ServerValidateEventArgs e)
    {
        EndUser u = new EndUser();
        ProcessEndUserFind p = new ProcessEndUserFind();
        u.EndUserCode = txtEndUserCode.Text;
        p.EndUser = u;
        try
        {
            p.Invoke();
        }
        catch
        {
            // Response.Redirect(url) ends the current response, so a failed lookup never reaches
            // the check below.
            Response.Redirect("ErrorPage.aspx");
        }
        // Comparing the found id with the edited id lets a user keep their own code unchanged. For
        // example, if the code belongs to this very id, the check is valid.
        if (p.IsFound == true && p.EndUser.EndUserID != txtEndUserID.Text)
        {
            e.IsValid = false;
            return;
        }
        else
        {
            e.IsValid = true;
            return;
        }
    }
    /// <summary>
    /// With qr set, control goes back to the user's info page and qr is kept in the URL. Otherwise
    /// a script sets the parent window's location to UserManagement.aspx.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["qr"]))//技能树
        {
            Response.Redirect("UserInfo.aspx?id=" + Request.QueryString["id"] + "&qr=qr");
            return;
        }
        Response.Write("<script language='javascript'>parent.location.href='UserManagement.aspx'</script>");//IE设置首页，按确定时页面无法跳回
    }
    /// <summary>
    /// The button can be hidden but the click can still be posted, so the rights are checked again
    /// on the server before anything is saved.
    /// </summary>
    protected void btnSaveModify_Click(object sender, EventArgs e)
    {
        // This is the same single-bit test on ADRight that Page_Load uses to show or hide the
        // button.
        bool canEditAll = Session["ADRight"] != null && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) != 0;
        // An own-record edit needs qr in the query string and a posted user id equal to the
        // session user id.
        bool isOwnRecord = !string.IsNullOrEmpty(Request.QueryString["qr"]) && Session["oaUserID"] != null && txtEndUserID.Text == Session["oaUserID"].ToString();
        // If neither condition holds, the method returns without saving, redirecting or showing
        // any message.
        if (!canEditAll && !isOwnRecord)
        {
            return;
        }
        // Page.IsValid combines every validator on the page, including the confirm-password
        // comparison and the server checks above.
        if (IsValid == true)
        {
            EndUser u = new EndUser();
            Address a = new Address();
            ContactInformation c = new ContactInformation();
            Department d = new Department();

            RoleMember rm = new RoleMember();
            rm.RoleID = Constants.EMPTYGUID;

            a.AddressID = txtAddressID.Text;
            a.AddressLine = txtAddressLine.Text;
            a.ForeignAddressLine = txtForeignAddressLine.Text;
            a.City = txtCity.Text;
            a.State = txtState.Text;
            a.Country = txtCountry.Text;
            a.PostalCode = txtPostalCode.Text;
            c.ContactInformationID = txtContactInformationID.Text;
            c.Phone = txtPhone.Text;
            c.MobileTelephone = txtMobileTelephone.Text;
            c.Fax = txtFax.Text;
            c.Email = txtEmail.Text;
            c.IM = txtIM.Text;
            c.Microblog = txtMicroblog.Text;
            d.DepartmentID = dropDepartment.SelectedValue.ToString();
            u.EndUserID = txtEndUserID.Text;
            u.EndUserCode = txtEndUserCode.Text;
            u.EndUserName = txtUserName.Text;
            u.ForeignName = txtForeignName.Text;
            u.Gender = int.Parse(dropGender.SelectedValue.ToString());
            u.Address = a;
            u.ContactInformation = c;
            // If either password box is blank, an empty password string is passed on instead of a
            // hash.
            if (txtPassword.Text == "" || txtConfirmPassword.Text == "")
            {
                u.Password = "";
            }
            else
            {
                // The password is sent as an MD5 string produced by EncryptProcessor. The plain
                // text is not put on the EndUser.
                u.Password = EncryptProcessor.GetMD5String(txtPassword.Text);
            }
            u.EndUserStatus = int.Parse(dropEndUserStatus.SelectedValue.ToString());
            u.Department = d;
            u.CreateTime = System.DateTime.Now;
            // An upload is kept only when both the file extension and the reported content type
            // are gif, jpeg or png. Any other file is ignored and Avatar is not set from it.
            if (fuImage.HasFile)
            {
                string sContentType = fuImage.PostedFile.ContentType;
                string sExtension = (System.IO.Path.GetExtension(fuImage.PostedFile.FileName) ?? string.Empty).ToLowerInvariant();
                bool isImageExtension = sExtension == ".gif" || sExtension == ".jpg" || sExtension == ".jpeg" || sExtension == ".png";
                if (isImageExtension && (sContentType == "image/gif" || sContentType == "image/jpeg" || sContentType == "image/png"))
                {
                    string virtualPath = @"~/UserData/" + u.EndUserID + "/";
                    string fileName = fuImage.PostedFile.FileName;
                    // The saved name is "avatar" plus the original extension, with its case kept.
                    // For example, photo.JPG is stored as avatar.JPG in ~/UserData/{id}/ and
                    // replaces any file of that name.
                    string newFilename = "avatar" + System.IO.Path.GetExtension(fileName);
                    try
                    {
                        if (!System.IO.Directory.Exists(Server.MapPath(virtualPath))) 
                        {
                            // The per-user folder is created the first time an avatar is uploaded
                            // for that user.
                            System.IO.Directory.CreateDirectory(Server.MapPath(virtualPath));
                        }
                        fuImage.SaveAs(Server.MapPath(virtualPath) + newFilename);
                        u.Avatar = newFilename;
                    }
                    catch (Exception ex) 
                    {
                        throw ex;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(hidImage.Value))
            {
                // With no upload, the avatar name carried in the hidden field from the first load
                // is reused.
                u.Avatar = hidImage.Value;
            }

            // The EndUser built above, with its address, contact data and department, is handed to
            // ProcessEndUserModify along with a new Role.
            ProcessEndUserModify p = new ProcessEndUserModify();
            p.EndUser = u;
            p.Role = new Role();
            p.Invoke();
            // After saving, the user goes back the same way as with the Return button: to the info
            // page when qr is set, otherwise to UserManagement.aspx through the parent window.
            if (!string.IsNullOrEmpty(Request.QueryString["qr"]))//技能树
            {
                Response.Redirect("UserInfo.aspx?id=" + u.EndUserID + "&qr=qr"); 
                return;
            }
            Response.Write("<script language='javascript'>parent.location.href='UserManagement.aspx'</script>");//IE设置首页，按确定时页面无法跳回
        }
    }
}
