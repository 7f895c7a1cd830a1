/*
 * Shows and handles the form that creates a user account. The first load localizes every caption,
 * fills the role, department, gender and status lists, and shows the recently registered users in
 * a grid. Three checks can each hide Save: an empty recent-user result, a failed GaldeLor Check(),
 * and a missing ADRight bit. None of them shows the button again. On Save, the server validators
 * run first (account not taken, legal names). The handler then builds the address, contact,
 * department and role objects, stores an optional avatar under the new user's folder, passes
 * everything to ProcessEndUserModify, and writes a system log entry before it sends the parent
 * frame to the user list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using FenlaNor.Common;
using System.IO;
using FenlaNor.Permission;

public partial class Administration_UserAdd : System.Web.UI.Page
{    

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Determine Current Language

            int oaLang;

            // If the session language is absent or does not parse as an Int16, the catch sets
            // language 3.
            try
            {
                oaLang = (Int16)Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                oaLang = (Int16)3;
            }         

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblAddUser.Text = uiMsg.get(oaLang, "common.administration.AddUser");
            lblUserAccount.Text = uiMsg.get(oaLang, "common.administration.UserAccount");
            lblPassword.Text = uiMsg.get(oaLang, "common.administration.Password");
            lblConfirmPassword.Text = uiMsg.get(oaLang, "common.administration.ConfirmPassword");
            lblUserName.Text = uiMsg.get(oaLang, "common.administration.UserName");
            lblForeignName.Text = uiMsg.get(oaLang, "common.administration.ForeignName") + uiMsg.get(oaLang, "common.label.Colon");
            lblGender.Text = uiMsg.get(oaLang, "common.administration.Gender") + uiMsg.get(oaLang, "common.label.Colon");
            lblDepartment.Text = uiMsg.get(oaLang, "common.administration.Department") + uiMsg.get(oaLang, "common.label.Colon");
            lblEndUserRole.Text = uiMsg.get(oaLang, "common.administration.EndUserRole") + uiMsg.get(oaLang, "common.label.Colon");           
            lblAddressLine.Text = uiMsg.get(oaLang, "common.administration.Address");
            lblForeignAddressLine.Text = uiMsg.get(oaLang, "common.administration.ForeignAddress");
            lblCity.Text = uiMsg.get(oaLang, "common.administration.City");
            lblState.Text = uiMsg.get(oaLang, "common.administration.State");
            lblCountry.Text = uiMsg.get(oaLang, "common.administration.Country");
            lblPostalCode.Text = uiMsg.get(oaLang, "common.administration.PostalCode");
            lblPhone.Text = uiMsg.get(oaLang, "common.administration.Phone") + uiMsg.get(oaLang, "common.label.Colon");
            lblMobileTelephone.Text = uiMsg.get(oaLang, "common.administration.MobileTelephone") + uiMsg.get(oaLang, "common.label.Colon");
            lblEmail.Text = uiMsg.get(oaLang, "common.administration.EMail") + uiMsg.get(oaLang, "common.label.Colon");
            lblFax.Text = uiMsg.get(oaLang, "common.administration.Fax");
            lblIM.Text = uiMsg.get(oaLang, "common.administration.IM") + uiMsg.get(oaLang, "common.label.Colon");
            lblMicroblog.Text = uiMsg.get(oaLang, "common.administration.Microblog") + uiMsg.get(oaLang, "common.label.Colon");
            lblEndUserStatus.Text = uiMsg.get(oaLang, "common.administration.EndUserStatus");   
            btnSave.Text = uiMsg.get(oaLang, "common.button.Save");
            valrUserAccount.Text = uiMsg.get(oaLang, "common.message.AccountNeed");
            valrPassword.Text = uiMsg.get(oaLang, "common.message.PasswordNeed");
            valxUserAccount.Text = uiMsg.get(oaLang, "common.message.AccountUsed");
            valrUserName.Text = uiMsg.get(oaLang, "common.message.UserNameNeed");
            valrConfirmPassword.Text = uiMsg.get(oaLang, "common.message.ConfirmPasswordNeed");
            valcConfirmPassword.Text = uiMsg.get(oaLang, "common.message.ConfirmPasswordFail");
            valeEMail.ErrorMessage = uiMsg.get(oaLang, "common.message.EMailError");
            lblAccountTip.Text = uiMsg.get(oaLang, "common.administration.AccountTip");
            lblEndUserList.Text = uiMsg.get(oaLang, "common.administration.EndUserList");
            lblRecentRegisteredUsers.Text = uiMsg.get(oaLang, "common.administration.RecentRegisteredUsers");
            btnOK.Value = uiMsg.get(oaLang, "common.button.OK");
            lblEndUserAvatar.Text = uiMsg.get(oaLang, "common.administration.EndUserAvatar");
            // When a file is chosen, the browser copies its path into the 'textfield' element and
            // calls PreviewImg for a client-side preview.
            fuImage.Attributes.Add("onchange", "document.getElementById('textfield').value=this.value; PreviewImg(this);");
            btnBrowse.Value = uiMsg.get(oaLang, "common.button.Browse");
            Functions.DropRoleInit(dropEndUserRole, oaLang);
            valxUserName.ErrorMessage = uiMsg.get(oaLang, "common.message.NameContainIllegalCharacter");
            valxForeignName.ErrorMessage = uiMsg.get(oaLang, "common.message.NameContainIllegalCharacter");
            //Select the initial department combobox item according to the parent department
            Functions.DropDepartmentInit(dropDepartment);
                      
            // The department comes from the "id" query value. If no item has that value, the
            // selection stays as DropDepartmentInit left it.
            ListItem li = dropDepartment.Items.FindByValue(Request.QueryString["id"]);
            if (li != null)
            {
                dropDepartment.ClearSelection();
                li.Selected = true;
            }            

            //Clear all of the items of the dropGender and dropEndUserStatus list
            dropGender.Items.Clear();
            // Clearing both lists first replaces any items in the markup, so each list holds only
            // the entries added below.
            dropEndUserStatus.Items.Clear();

            //Bind Gender List
            li = new ListItem(uiMsg.get(oaLang, "common.label.Male"), ((int)EndUser.GenderType.GENDER_MALE).ToString());
            // Each item's value is the integer of its enum member, which btnSave_Click turns back
            // into an int with Int32.Parse.
            dropGender.Items.Add(li);

            li = new ListItem(uiMsg.get(oaLang, "common.label.Female"), ((int)EndUser.GenderType.GENDER_FEMALE).ToString());
            dropGender.Items.Add(li);         
            
            //Add List Item 
            li = new ListItem(uiMsg.get(oaLang, "common.label.Normal"), ((int)EndUser.EndUserStatusType.ENDUSERSTATUS_NORMAL).ToString());
            dropEndUserStatus.Items.Add(li);

            li = new ListItem(uiMsg.get(oaLang, "common.label.Forbid"), ((int)EndUser.EndUserStatusType.ENDUSERSTATUS_FORBID).ToString());
            dropEndUserStatus.Items.Add(li);

            li = new ListItem(uiMsg.get(oaLang, "common.label.Leave"), ((int)EndUser.EndUserStatusType.ENDUSERSTATUS_LEAVE).ToString());                    
            dropEndUserStatus.Items.Add(li);
            
            //Find the recent registered endusers
            FenlaNor.BusinessLogic.ProcessEndUserRecentFind pe = new ProcessEndUserRecentFind();
            // The recent users are fetched only on the first load, and their result decides both
            // the grid and whether Save is offered.
            pe.Invoke();

            if (pe.IsEndUserFound)
            {
                // The columns are added in code before DataBind, so the grid shows exactly these
                // four fields of the result set.
                GridViewInit(uiMsg,oaLang);
                gridviewEndUser.DataSource = pe.ResultSet;
                gridviewEndUser.DataBind();
            }
            else
            {
                lblEndUserNotFound.Text = uiMsg.get(oaLang,"common.message.NoDataFound");
                // With no recent users found, the grid stays empty, a no-data message appears, and
                // Save is hidden.
                btnSave.Visible = false;
            }

            GaldeLor ll = new GaldeLor();
            // When Check() returns false, Save is hidden and the localized license warning is
            // shown. This does not depend on the other two checks.
            if (!ll.Check())
            {
                btnSave.Visible = false;
                lblLicenseWarning.Text = uiMsg.get(oaLang, "common.message.LicenseWarning");
            }  

            //add rights control
            if (Session["ADRight"] == null) btnSave.Visible = false;
            else
            {
                // This uses the same single-bit mask as the menu's tag4. Without that bit Save
                // stays hidden, even if the earlier checks left it visible.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0) btnSave.Visible = false;
            }
        }
    }
    
    //**********************************
    //GridView of Recent registered users init
    //**********************************
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Each BoundField pairs a localized header with a column name that the recent-user result
        // set must supply.
        BoundField field1 = new BoundField();
        field1.HeaderText = uiMsg.get(lang,"common.administration.UserAccounts");
        field1.DataField = "EndUserCode";

        BoundField field2 = new BoundField();
        field2.HeaderText = uiMsg.get(lang,"common.administration.UserNames");
        field2.DataField = "EndUserName";

        BoundField field3 = new BoundField();
        field3.HeaderText = uiMsg.get(lang, "common.administration.DepartmentName");
        field3.DataField = "DepartmentName";

        BoundField field4 = new BoundField();
        field4.HeaderText = uiMsg.get(lang, "common.label.Time");
        field4.DataField = "CreateTime";

        gridviewEndUser.Columns.Add(field1);
        gridviewEndUser.Columns.Add(field2);
        gridviewEndUser.Columns.Add(field3);
        gridviewEndUser.Columns.Add(field4);
    }

    //**********************************
    //check the legality of the user account
    //**********************************
    protected void isEndUserCodeExist(object sender, ServerValidateEventArgs e)
    {
        FenlaNor.Common.EndUser endUser = new EndUser();
        FenlaNor.BusinessLogic.ProcessEndUserFind pe = new ProcessEndUserFind();
        
        // Only the account code is set on the probe object, so the lookup goes by the code alone.
        endUser.EndUserCode = txtEndUserCode.Text;
        pe.EndUser = endUser;

        try
        {
            pe.Invoke();
        }
        catch
        {
            // If the lookup throws, the request is redirected to the error page and no validity is
            // decided here.
            Response.Redirect("ErrorPage.aspx");
        }

        // An existing account with the same code makes the validator fail, which stops the save
        // through IsValid.
        if (pe.IsFound) e.IsValid = false;
        else e.IsValid = true;
    }

    //**********************************
    //validate user name format
    //**********************************
    protected void checkNameFormat(Object sender, ServerValidateEventArgs e)
    {
        // Both name validators use Functions.checkNameLegality, while the department page uses
        // checkNameLegality2.
        e.IsValid = Functions.checkNameLegality(txtUserName.Text);
    }
    protected void checkForeignNameFormat(Object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality(txtForeignName.Text);
    }
    //**********************************
    //to save a new user in database
    //**********************************
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Hiding the button only affects rendering, so the rights bit is tested again here.
        // Without it the handler returns before any object is built.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0) return;
        if (IsValid)
        {
            EndUser endUser = new EndUser();
            Address address = new Address();
            ContactInformation contactInformation = new ContactInformation();
            Role role = new Role();
            Department department = new Department();

            // The address, contact record and user each get their own new GUID string.
            address.AddressID = Guid.NewGuid().ToString();
            address.AddressLine = txtAddressLine.Text;
            address.ForeignAddressLine = txtForeignAddressLine.Text;
            address.City = txtCity.Text;
            address.State = txtState.Text;
            address.Country = txtCountry.Text;
            address.PostalCode = txtPostalCode.Text;

            contactInformation.ContactInformationID = Guid.NewGuid().ToString();
            contactInformation.Phone = txtPhone.Text;
            contactInformation.MobileTelephone = txtMobileTelephone.Text;
            contactInformation.Fax = txtFax.Text;
            contactInformation.Email = txtEmail.Text;
            contactInformation.IM = txtIM.Text;
            contactInformation.Microblog = txtMicroblog.Text;

            // Only the ID is set on this Department, which is enough to link the user to the
            // selected department.
            department.DepartmentID = dropDepartment.SelectedValue.ToString();

            endUser.EndUserID = Guid.NewGuid().ToString();
            endUser.EndUserCode = txtEndUserCode.Text;
            endUser.EndUserName = txtUserName.Text;
            endUser.ForeignName = txtForeignName.Text;
            endUser.Gender = Int32.Parse(dropGender.SelectedValue.ToString());
            endUser.Address = address;
            endUser.ContactInformation = contactInformation;
            endUser.Password = EncryptProcessor.GetMD5String(txtPassword.Text);//Convert the string of password to encrypted one.
            // Both list values were written as enum integers on the first load, so Int32.Parse
            // reads back a status and gender from those enums.
            endUser.EndUserStatus = Int32.Parse(dropEndUserStatus.SelectedValue.ToString());
            endUser.Department = department;
            endUser.CreateTime = DateTime.Now;

            // The role is passed to ProcessEndUserModify beside the user, not stored on the
            // EndUser object.
            role.RoleID = dropEndUserRole.SelectedValue;

            if (fuImage.HasFile)
            {
                string strFileType;
                strFileType = fuImage.PostedFile.ContentType;
                // The type test uses the content type that comes with the upload. Any other type
                // is skipped without a message, and Avatar stays unset.
                if (strFileType == "image/gif" || strFileType == "image/jpeg" || strFileType == "image/png")
                {
                    string Path;
                    // The folder is named after the new user's GUID, so each user gets a separate
                    // directory under ~/UserData.
                    Path = "~/UserData/" + endUser.EndUserID + "/";
                    string FileName;
                    FileName = fuImage.PostedFile.FileName;
                    string ext;
                    // gif maps to ".gif", png to ".png", and the remaining accepted type, jpeg, to
                    // ".jpg". For example, "image/png" gives "avatar.png" in that user's folder.
                    ext = strFileType == "image/gif" ? ".gif" : (strFileType == "image/png" ? ".png" : ".jpg");
                    string fileFullName;
                    fileFullName = "avatar" + ext;
                    try
                    {
                        // The folder is created only when it does not exist yet, so SaveAs always
                        // has a target directory.
                        if (!System.IO.Directory.Exists(Server.MapPath(Path)))
                        {
                            System.IO.Directory.CreateDirectory(Server.MapPath(Path));
                        }

                        fuImage.SaveAs(Server.MapPath(Path) + fileFullName);
                        // Only the file name is stored on the user. The folder follows from
                        // EndUserID.
                        endUser.Avatar = fileFullName;
                    }
                    catch (Exception ex)
                    {
                        // A failure while creating the folder or saving the file is thrown again,
                        // so the user is not saved.
                        throw ex;
                    }
                }
            }                

            FenlaNor.BusinessLogic.ProcessEndUserModify peu = new ProcessEndUserModify();
            peu.EndUser = endUser;
            peu.Role = role;
            // All the objects built above go in one call, with the role beside the user.
            peu.Invoke();

            //Add a log for the operation
            FenlaNor.BusinessLogic.SystemLogManager systemLog = FenlaNor.BusinessLogic.SystemLogManager.getInstance();
            // The log entry names the new user by display name and records the acting user's ID
            // from the session.
            systemLog.AddLog("USER_ACTION", "User " + txtUserName.Text + " was added.", Session["oaUserID"].ToString());
            
            // The script makes the enclosing frame's parent page navigate to UserManagement.aspx,
            // so the new account shows in the user list.
            Response.Write("<script language='javascript'>parent.location.href='UserManagement.aspx'</script>");
        }           
    }

    //*************************************************
    //  Bind data to the gridview
    //*************************************************
    protected void gridviewEndUser_RowDataBound(object sender, GridViewRowEventArgs e)
    {
            // Only data rows get the hover script. Header and footer rows keep their styling.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // On mouseover, the row's current background is saved in the page-global script
                // variable c before the highlight is set. Each hovered row overwrites c.
                e.Row.Attributes.Add("onmouseover"
                , "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");

                // On mouseout, the row gets back the color saved in c by the preceding mouseover.
                e.Row.Attributes.Add("onmouseout"
                , "this.style.backgroundColor=c");
                
            }
    }
}
