/*
 * Shows one user's details, read-only, and offers edit, delete and personal-settings actions. On
 * first load it takes the user id from the query string, loads the record through
 * ProcessEndUserFind and fills the labels and avatar. It then hides buttons according to the
 * session's ADRight bits and the e and qr query flags, and finally re-enables Edit when viewers
 * look at their own record. The id is kept in hidUserID so the click handlers can redirect to the
 * edit or settings pages. The delete handler removes the user, writes a log entry and sends the
 * enclosing window back to the management page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

    public partial class Administration_UserInfo : System.Web.UI.Page
{
        /// <summary>
        /// Runs only on the first request. Button visibility is decided in stages, and a later
        /// stage can override an earlier one.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //get current language
                Int16 currentlanguage;
                // The same fallback applies as on the other administration pages: a missing,
                // non-numeric or out-of-range session value gives language 3.
                try
                {
                    currentlanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    currentlanguage = 3;
                }

                //get UI message object
                UIMessageManager uiMessageManager = UIMessageManager.getInstance();

                // The delete-confirmation title, message and button captions are placed in hidden
                // fields, so they are rendered into the page as values rather than shown as text.
                this.hidTitle.Value = uiMessageManager.get(currentlanguage, "common.label.DeleteConfirmation");
                this.hidMessage.Value = uiMessageManager.get(currentlanguage, "common.message.DeleteWarning");
                this.hidYes.Value = uiMessageManager.get(currentlanguage, "common.button.OK");
                this.hidNo.Value = uiMessageManager.get(currentlanguage, "common.button.Cancel");

                this.lblUserInfo.Text = uiMessageManager.get(currentlanguage, "common.administration.UserInfo");

                this.lblUserAccount.Text = uiMessageManager.get(currentlanguage, "common.administration.UserAccount");
                this.lblUserName.Text = uiMessageManager.get(currentlanguage, "common.administration.UserName");
                this.lblForeignName.Text = uiMessageManager.get(currentlanguage, "common.administration.ForeignName") +uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblGender.Text = uiMessageManager.get(currentlanguage, "common.administration.Gender") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblDepartment.Text = uiMessageManager.get(currentlanguage, "common.administration.Department") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblEndUserRole.Text = uiMessageManager.get(currentlanguage, "common.right.Role") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblAddressLine.Text = uiMessageManager.get(currentlanguage, "common.administration.Address");
                this.lblForeignAddressLine.Text = uiMessageManager.get(currentlanguage, "common.administration.ForeignAddress");
                this.lblCity.Text = uiMessageManager.get(currentlanguage, "common.administration.City");
                this.lblState.Text = uiMessageManager.get(currentlanguage, "common.administration.State");
                this.lblCountry.Text = uiMessageManager.get(currentlanguage, "common.administration.Country");
                this.lblPostalCode.Text = uiMessageManager.get(currentlanguage, "common.administration.PostalCode");
                this.lblPhone.Text = uiMessageManager.get(currentlanguage, "common.administration.Phone") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblMobileTelephone.Text = uiMessageManager.get(currentlanguage, "common.administration.MobileTelephone") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblFax.Text = uiMessageManager.get(currentlanguage, "common.administration.Fax");
                this.lblEmail.Text = uiMessageManager.get(currentlanguage, "common.administration.EMail") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblIM.Text = uiMessageManager.get(currentlanguage, "common.administration.IM") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblMicroblog.Text = uiMessageManager.get(currentlanguage, "common.administration.Microblog") + uiMessageManager.get(currentlanguage, "common.label.Colon");
                this.lblEndUserStatus.Text = uiMessageManager.get(currentlanguage, "common.administration.EndUserStatus");

                this.btnEdit.Text = uiMessageManager.get(currentlanguage, "common.button.Edit");
                this.btnDelete.Value = uiMessageManager.get(currentlanguage, "common.button.Delete");
                // btnDeleteTrue is hidden with an inline style instead of Visible = false, so it
                // is still rendered into the markup while not being displayed.
                this.btnDeleteTrue.Attributes.Add("style", "display:none");
                this.btnModifyUserPersonalSetting.Text = uiMessageManager.get(currentlanguage, "common.button.ModifyUserPersonalSetting");

                // The id is copied to hidUserID, and the click handlers read that field on
                // postback instead of the query string.
                if (!String.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    hidUserID.Value = Request.QueryString["id"];
                    // The lookup fills an EndUser with only its ID, hands it to ProcessEndUserFind
                    // and calls Invoke; IsFound then says whether a record matched.
                    FenlaNor.BusinessLogic.ProcessEndUserFind processEndUserFind = new FenlaNor.BusinessLogic.ProcessEndUserFind();
                    FenlaNor.Common.EndUser endUser = new FenlaNor.Common.EndUser();
                    endUser.EndUserID = hidUserID.Value;
                    processEndUserFind.EndUser = endUser;
                    processEndUserFind.Invoke();
                    // When no record matches, the value labels and avatar are left as they were,
                    // and no message is shown.
                    if (processEndUserFind.IsFound)
                    {
                        //get end user role
                        this.lblEndUserRoleValue.Text = Functions.GetUserAllRoles(processEndUserFind.EndUser.EndUserID, currentlanguage);
                        //get avatar 
                        if (endUser.Avatar == string.Empty)
                        {
                            // With no stored avatar, gender 1 gets the man image and any other
                            // gender value gets the woman image. Otherwise the URL is built from
                            // the user's own folder: ID "u1" with avatar "a.png" gives
                            // "../UserData/u1/a.png".
                            if (endUser.Gender == 1)
                            {
                                this.imgAvatar.ImageUrl = "../Images/Mail/man.png";
                            }
                            else
                            {
                                this.imgAvatar.ImageUrl = "../Images/Mail/woman.png";
                            }
                        }
                        else
                        {
                            this.imgAvatar.ImageUrl = "../UserData/" + endUser.EndUserID + "/" + endUser.Avatar;
                        }
                        //get other field
                        this.lblUserAccountValue.Text = processEndUserFind.EndUser.EndUserCode;
                        this.lblUserNameValue.Text = processEndUserFind.EndUser.EndUserName;
                        this.lblForeignNameValue.Text = processEndUserFind.EndUser.ForeignName;
                        // Only gender 1 maps to Male; every other value, including 0, shows
                        // Female.
                        if (processEndUserFind.EndUser.Gender == 1)
                        {
                            this.lblGenderValue.Text = uiMessageManager.get(currentlanguage, "common.label.Male");
                        }
                        else 
                        {
                            this.lblGenderValue.Text = uiMessageManager.get(currentlanguage, "common.label.Female");
                        }
                        this.lblDepartmentValue.Text = processEndUserFind.EndUser.Department.DepartmentName;
                        this.lblAddressLineValue.Text = processEndUserFind.EndUser.Address.AddressLine;
                        this.lblForeignAddressLineValue.Text = processEndUserFind.EndUser.Address.ForeignAddressLine;
                        this.lblCityValue.Text = processEndUserFind.EndUser.Address.City;
                        this.lblStateValue.Text = processEndUserFind.EndUser.Address.State;
                        this.lblCountryValue.Text = processEndUserFind.EndUser.Address.Country;
                        this.lblPostalCodeValue.Text = processEndUserFind.EndUser.Address.PostalCode;
                        this.lblPhoneValue.Text = processEndUserFind.EndUser.ContactInformation.Phone;
                        this.lblMobileTelephoneValue.Text = processEndUserFind.EndUser.ContactInformation.MobileTelephone;
                        this.lblFaxValue.Text = processEndUserFind.EndUser.ContactInformation.Fax;
                        this.lblEmailValue.Text = processEndUserFind.EndUser.ContactInformation.Email;
                        this.lblIMValue.Text = processEndUserFind.EndUser.ContactInformation.IM;
                        this.lblMicroblogValue.Text = processEndUserFind.EndUser.ContactInformation.Microblog;
                        // Status values 1, 2 and 3 map to Normal, Leave and Forbid; any other
                        // value leaves the status label unset.
                        if (processEndUserFind.EndUser.EndUserStatus == 1)
                        {
                            this.lblEndUserStatusValue.Text = uiMessageManager.get(currentlanguage, "common.label.Normal");
                        }
                        else if (processEndUserFind.EndUser.EndUserStatus == 2)
                        {
                            this.lblEndUserStatusValue.Text = uiMessageManager.get(currentlanguage, "common.label.Leave");
                        }
                        else if (processEndUserFind.EndUser.EndUserStatus == 3)
                        {
                            this.lblEndUserStatusValue.Text = uiMessageManager.get(currentlanguage, "common.label.Forbid");
                        }

                        // Nothing later in this method shows Delete again, so a system-preset user
                        // never gets a visible delete button.
                        if (processEndUserFind.EndUser.SystemPreset)
                        {
                            this.btnDelete.Attributes.Add("style", "display:none");
                        }
                       
                    }
                }
                else
                {
                    // With no id, the heading turns into a red "data not present" message and both
                    // edit and delete are hidden.
                    this.lblUserInfo.Text = uiMessageManager.get(currentlanguage, "common.message.DataNotPresent");
                    this.lblUserInfo.ForeColor = Color.Red;
                    this.btnEdit.Visible = false;
                    this.btnDelete.Attributes.Add("style", "display:none");
                }

                //判断操作权限
                if (Session["ADRight"] == null)
                {
                    // Without a right value, edit and delete are hidden, but the personal-settings
                    // button is left as it is.
                    this.btnEdit.Visible = false;
                    this.btnDelete.Attributes.Add("style", "display:none");
                }
                else
                {
                    // A single-bit mask gates both edit and delete; a clear bit hides both.
                    if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                    {
                        this.btnEdit.Visible = false;
                        this.btnDelete.Attributes.Add("style", "display:none");
                    }
                    // A separate bit controls only the personal-settings button.
                    if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                    {
                        this.btnModifyUserPersonalSetting.Visible = false;
                    }
                }

                // Any non-empty e parameter hides edit and delete, regardless of rights.
                if (!String.IsNullOrEmpty(Request.QueryString["e"]))
                {
                    this.btnEdit.Visible = false;
                    this.btnDelete.Attributes.Add("style", "display:none");
                }

                //online user query
                if (!String.IsNullOrEmpty(Request.QueryString["qr"]))
                {
                    // The qr flag hides all three actions.
                    this.btnEdit.Visible = false;
                    this.btnDelete.Attributes.Add("style", "display:none");
                    this.btnModifyUserPersonalSetting.Visible = false;
                }
                //login user can always edit self
                if (Session["oaUserID"] != null && hidUserID.Value == Session["oaUserID"].ToString())
                {
                    // Placed last, so it overrides every earlier hiding of btnEdit. It restores
                    // only Edit, so a user viewing their own record may still lack Delete and
                    // personal settings.
                    this.btnEdit.Visible = true;
                }
            }
        }

        /// <summary>
        /// Passes the qr flag on to UserEdit.aspx when it is present; otherwise only the id is
        /// sent.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["qr"]))
            {
                Response.Redirect("UserEdit.aspx?id=" + hidUserID.Value + "&qr=" + Request.QueryString["qr"]);
            }
            else
            {
                Response.Redirect("UserEdit.aspx?id=" + hidUserID.Value);
            }
        }

        protected void btnModifyUserPersonalSetting_Click(object sender, EventArgs e)
        {
            // Opens the settings page for the shown user, with m=1 added to the query.
            Response.Redirect("Settings.aspx?id=" + hidUserID.Value + "&m=1");
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete checks the same right bit that Page_Load uses for edit and delete. Hiding the
            // button affects only the display, and a postback can still reach this handler. The
            // self-edit override does not apply here.
            if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
                return;
            }
            // An empty hidUserID makes the handler do nothing.
            if(!String.IsNullOrEmpty(hidUserID.Value))
            {
                FenlaNor.Common.EndUser endUser = new FenlaNor.Common.EndUser();
                endUser.EndUserID = hidUserID.Value;
                FenlaNor.BusinessLogic.ProcessEndUserRemove processEndUserRemove = new FenlaNor.BusinessLogic.ProcessEndUserRemove();
                processEndUserRemove.EndUser = endUser;
                processEndUserRemove.Invoke();
                //log in table
                FenlaNor.BusinessLogic.SystemLogManager log = FenlaNor.BusinessLogic.SystemLogManager.getInstance();
                // The log names the deleted user by the text in lblUserNameValue and records the
                // acting user from Session["oaUserID"].
                log.AddLog("USER_ACTION", "User " + lblUserNameValue.Text + " was deleted.", Session["oaUserID"].ToString());
                // The script changes parent.location, so the enclosing window, not just this page,
                // moves to UserManagement.aspx.
                Response.Write("<script language='javascript'>parent.location.href='UserManagement.aspx'</script>");
            }
        }
}
