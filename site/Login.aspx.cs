/*
 * Signs a user in. The login process checks the account and password, then license, account
 * status, manager-role and permission lookups decide what is stored in session state before the
 * redirect to Main.aspx. The chosen language ID selects the label texts, the page title and each
 * message key lookup. The language is kept with the account code in cookies, which Page_Load reads
 * back to prefill the form. Database errors with known SQL Server numbers go to ErrorPage.aspx
 * with an id and the language, while other failures show their raw message in lblMessage2.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using Microsoft.Win32;
using FenlaNor.Permission;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int languageID;

        if (!IsPostBack)
        {
            // The account code and language cookies come from a successful login and prefill the
            // form. Both values are HTML-encoded before use.
            if (Request.Cookies["userCode"] != null)
            {
                this.txtUserCode.Text = Server.HtmlEncode(Request.Cookies["userCode"].Value);
            }
            if (Request.Cookies["userLang"] != null)
            {
                this.ddlLanguage.SelectedValue = Server.HtmlEncode(Request.Cookies["userLang"].Value);
                // The language is parsed only when the cookie exists. Without it, the dropdown's
                // default and the labels' markup text stay as they are.
                languageID = int.Parse(this.ddlLanguage.SelectedValue);

                //Page Title
                this.Page.Title = GaldeLor.GetProductName(languageID);

                //UI messages
                switch (languageID)
                { 
                    case UIMessageManager.LANG_ID_CN:
                        lblUserAccount.Text = "用户帐号：";
                        lblPassword.Text = "密码：";
                        lblLanguage.Text = "语言：";
                        break;
                    case UIMessageManager.LANG_ID_HK:
                        lblUserAccount.Text = "用戶帳號：";
                        lblPassword.Text = "密碼：";
                        lblLanguage.Text = "語言：";
                        break;
                    case UIMessageManager.LANG_ID_EN:
                        lblUserAccount.Text = "User&nbsp;Account:&nbsp;";
                        lblPassword.Text = "Password:&nbsp;";
                        lblLanguage.Text = "Language:&nbsp;";
                        break;
                    case UIMessageManager.LANG_ID_JP:
                        lblUserAccount.Text = "口座番号：";
                        lblPassword.Text = "パスワード:&nbsp;";
                        lblLanguage.Text = "言語：";
                        break;
                    case UIMessageManager.LANG_ID_KR:
                        lblUserAccount.Text = "계좌 번호 :&nbsp;";
                        lblPassword.Text = "비밀번호 :&nbsp;";
                        lblLanguage.Text = "언어 :&nbsp;";
                        break;
                    // An unlisted ID leaves the labels unchanged, but the title has already been
                    // set from GetProductName.
                    default:
                        break;
                }

            }
            this.txtUserCode.Focus();
        }
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            int languageID;
            // The value is parsed with short.Parse and widened to int. A missing or non-numeric
            // selection falls back to English, so an empty value becomes LANG_ID_EN.
            try
            {
                languageID = short.Parse(this.ddlLanguage.SelectedValue.ToString());
            }
            catch
            {
                languageID = UIMessageManager.LANG_ID_EN;
            }

            UIMessageManager messageManager = UIMessageManager.getInstance();

            // Trimming applies only to this emptiness check: the untrimmed account text is what
            // goes to the login process. The password is not trimmed, so a password of spaces
            // passes this check.
            if (this.txtUserCode.Text.Trim().Length == 0)
            {
                this.lblMessage.Text = messageManager.get(languageID,"common.message.AccountNeed");
                return;
            }
            if (this.txtPassword.Text.Length == 0)
            {
                this.lblMessage.Text = messageManager.get(languageID, "common.message.PasswordNeed");
                return;
            }

            EndUser endUser = new EndUser();
            ProcessEndUserLogin processLogin = new ProcessEndUserLogin();

            endUser.EndUserCode = txtUserCode.Text;
            // Only the string returned by GetMD5String is placed on the EndUser, so the typed
            // password itself is not what the login process receives.
            endUser.Password = EncryptProcessor.GetMD5String(txtPassword.Text);
            processLogin.EndUser = endUser;
            try
            {
                processLogin.Invoke();
            }
            catch (SqlException sqlEx)
            {
                // SQL Server error 53 is raised when the server cannot be reached. A one-argument
                // Response.Redirect ends the response by throwing ThreadAbortException, so the
                // return after it is not normally reached.
                if (sqlEx.Number == 53)
                {
                    Response.Redirect("ErrorPage.aspx?id=" + 34.ToString() + "&lang=" + languageID);
                    return;
                }

                //Check if the connection string is wrong
                if (sqlEx.Number == 4060)
                {
                    Response.Redirect("ErrorPage.aspx?id=" + 35.ToString() + "&lang=" + languageID);
                    return;
                }

                //Check if the database account is wrong
                if (sqlEx.Number == 18456)
                {
                    Response.Redirect("ErrorPage.aspx?id=" + 36.ToString() + "&lang=" + languageID);
                    return;
                }

                // Any other SQL error, like any other exception below, is shown as raw text in
                // lblMessage2 and stops the login.
                this.lblMessage2.Text = sqlEx.Message;
                return;
            }
            catch (Exception ex)
            {
                this.lblMessage2.Text = ex.Message;
                return;
            }

            // Only an authenticated result continues. Otherwise control drops to the LoginFail
            // message at the end.
            if (processLogin.IsAuthenticated)
            {
                //Check if the license is available for current period
                try
                {
                    GaldeLor lark = new GaldeLor();
                    // When the check fails, every account except the system-preset account coded
                    // admin is passed to ProcessEndUserLimit and refused. A preset account coded
                    // admin skips the refusal, but a non-preset account with that code does not.
                    if (!lark.Check(1))
                    {
                        endUser = processLogin.EndUser;
                        if (!endUser.SystemPreset || endUser.EndUserCode != "admin")
                        {
                            ProcessEndUserLimit limit = new ProcessEndUserLimit();
                            limit.EndUser = endUser;
                            limit.Invoke();

                            this.lblMessage.Text = messageManager.get(languageID, "common.message.LoginForbit");
                            return;
                        }
                    }
                }
                catch
                {
                    // Any exception from the license check redirects to error id 31 with the
                    // current language.
                    Response.Redirect("ErrorPage.aspx?id=" + 31.ToString() + "&lang=" + languageID);
                }

                // Disabled and Left accounts are refused with separate message keys after the
                // license check, before any session value is written.
                if (processLogin.EndUser.EndUserStatus == EndUser.EndUserStatusEnum.Disabled)
                {
                    this.lblMessage.Text = messageManager.get(languageID, "common.message.LoginForbit");
                    return;
                }
                else if (processLogin.EndUser.EndUserStatus == EndUser.EndUserStatusEnum.Left)
                {
                    this.lblMessage.Text = messageManager.get(languageID, "common.message.LeaveForbit");
                    return;
                }

                // These values are written only after every refusal above has been passed.
                Session["oaUserID"] = processLogin.EndUser.EndUserID;
                Session["oaUserCode"] = processLogin.EndUser.EndUserCode;
                Session["oaUserName"] = processLogin.EndUser.EndUserName;

                // The language is stored as the dropdown's string value. Bottom.aspx parses it
                // back to an int.
                Session["oaCurrentLanguage"] = ddlLanguage.SelectedValue;
                Session["oaUserGender"] = processLogin.EndUser.Gender.ToString();
                Session["oaUserForeignName"] = processLogin.EndUser.ForeignName;

                // userCode and userLang last 100 days and feed the prefill in Page_Load. oalock is
                // reset to 0 on each successful login.
                Response.Cookies["userCode"].Value = processLogin.EndUser.EndUserCode;
                Response.Cookies["userCode"].Expires = System.DateTime.Now.AddDays(100);
                Response.Cookies["userLang"].Value = ddlLanguage.SelectedValue;
                Response.Cookies["userLang"].Expires = System.DateTime.Now.AddDays(100);
                Response.Cookies["oalock"].Value = "0";
                Response.Cookies["oalock"].Expires = System.DateTime.Now.AddDays(100);

                SystemLogManager logManager = SystemLogManager.getInstance();
                logManager.AddLog("SYS_LOGIN", "User "
                    +Session["oaUserCode"].ToString()
                    +" Login.",Session["oaUserID"].ToString());

                // managerFlag becomes true when the lookup of roles of type adm returns a row
                // whose EndUserID equals this user's ID.
                bool managerFlag = false;
                EndUser findendUser;
                Role role;
                ProcessEndUsersFindbyRole findRoles;

                findendUser = new EndUser();
                role = new Role();
                findendUser.EndUserID = processLogin.EndUser.EndUserID;
                role.RoleType = "adm";
                findRoles = new ProcessEndUsersFindbyRole();
                findRoles.EndUser = findendUser;
                findRoles.Role = role;
                findRoles.Invoke();
                if (findRoles.IsFound)
                {
                    foreach (DataRow dr in findRoles.ResultSet.Tables[0].Rows)
                    {
                        if (processLogin.EndUser.EndUserID == dr["EndUserID"].ToString())
                        { managerFlag = true; }

                    }

                }

                // The system-preset account coded admin counts as a manager even without an adm
                // role.
                if (processLogin.EndUser.SystemPreset && processLogin.EndUser.EndUserCode == "admin")
                {
                    managerFlag = true;
                }


                RoleMember findRoleMember = new RoleMember();
                findRoleMember.EndUserID = processLogin.EndUser.EndUserID;
                ProcessPermissionTablesFind findPermission = new ProcessPermissionTablesFind();
                findPermission.RoleMember = findRoleMember;
                findPermission.Invoke();

                if (findPermission.IsFound)
                {
                    int adminRight;
                    string adminRightBits;
                    adminRightBits = "";
                    // The 30-character string has its single 1 at bit 25, so Convert.ToInt32 with
                    // base 2 gives 33554432. For a manager this bit is ORed into ADRight and the
                    // other bits are kept, so an ADRight of 5 becomes 33554437.
                    adminRightBits = "000010000000000000000000000000";
                    adminRight = System.Convert.ToInt32(adminRightBits, 2);

                    if (managerFlag)
                    {
                        findPermission.PermissionTable.ADRight = findPermission.PermissionTable.ADRight | adminRight;
                    }
                    // Each right is stored in the session as a decimal string.
                    Session["PORight"] = findPermission.PermissionTable.PORight.ToString();
                    Session["DARight"] = findPermission.PermissionTable.DARight.ToString();
                    Session["WFRight"] = findPermission.PermissionTable.WFRight.ToString();
                    Session["AVRight"] = findPermission.PermissionTable.AVRight.ToString();
                    Session["AVRight2"] = findPermission.PermissionTable.AVRight2.ToString();
                    Session["HRRight"] = findPermission.PermissionTable.HRRight.ToString();
                    Session["CRRight"] = findPermission.PermissionTable.CRRight.ToString();
                    Session["CRRight2"] = findPermission.PermissionTable.CRRight2.ToString();
                    Session["ADRight"] = findPermission.PermissionTable.ADRight.ToString();
                    Session["RPRight"] = findPermission.PermissionTable.RPRight.ToString();
                }
                else
                {
                    // With no permission row every right is zero. The one exception is a manager's
                    // ADRight, which gets the same bit value, 33554432, as in the found case.
                    Session["PORight"] = "0";
                    Session["DARight"] = "0";
                    Session["WFRight"] = "0";
                    Session["AVRight"] = "0";
                    Session["AVRight2"] = "0";
                    Session["HRRight"] = "0";
                    Session["CRRight"] = "0";
                    Session["CRRight2"] = "0";
                    if (managerFlag)
                    {
                        int intadr;
                        string adr = "000010000000000000000000000000";
                        intadr = System.Convert.ToInt32(adr, 2);
                        Session["ADRight"] = intadr.ToString();
                    }
                    else
                    {
                        Session["ADRight"] = "0";
                    }
                    Session["RPRight"] = "0";

                }

                // This redirect is the only way a successful login leaves the page.
                Response.Redirect("Main.aspx");
                return;
            }

            // Reached only when the login process ran without an exception but did not
            // authenticate the user.
            this.lblMessage.Text = messageManager.get(languageID, "common.message.LoginFail");
        }

    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reset clears only the account code and the message; the language selection is kept.
        this.txtUserCode.Text = string.Empty;
        this.lblMessage.Text = string.Empty;
    }
    protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the language updates the title and labels at once, using the same texts as
        // Page_Load, so keep the two switches in step. The cookie is written only on a successful
        // login.
        int languageID = int.Parse(ddlLanguage.SelectedValue);

        this.Page.Title = GaldeLor.GetProductName(languageID); ;

        switch (languageID)
        {
            case UIMessageManager.LANG_ID_CN:
                lblUserAccount.Text = "用户帐号：";
                lblPassword.Text = "密码：";
                lblLanguage.Text = "语言：";
                break;
            case UIMessageManager.LANG_ID_HK:
                lblUserAccount.Text = "用戶帳號：";
                lblPassword.Text = "密碼：";
                lblLanguage.Text = "語言：";
                break;
            case UIMessageManager.LANG_ID_EN:
                lblUserAccount.Text = "User&nbsp;Account:&nbsp;";
                lblPassword.Text = "Password:&nbsp;";
                lblLanguage.Text = "Language:&nbsp;";
                break;
            case UIMessageManager.LANG_ID_JP:
                lblUserAccount.Text = "口座番号：";
                lblPassword.Text = "パスワード:&nbsp;";
                lblLanguage.Text = "言語：";
                break;
            case UIMessageManager.LANG_ID_KR:
                lblUserAccount.Text = "계좌 번호 :&nbsp;";
                lblPassword.Text = "비밀번호 :&nbsp;";
                lblLanguage.Text = "언어 :&nbsp;";
                break;
            default:
                break;
        }
    }
}
