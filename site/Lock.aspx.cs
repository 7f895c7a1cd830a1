/*
 * Shows a lock screen in the session's language and unlocks it when the password matches.
 * Page_Load fills the labels, the button caption and a hidden wrong-password message, but only on
 * the first request. btnOK_ServerClick looks up the session's user and compares password hashes.
 * On a match it clears the oalock cookie and redirects to Main.aspx; otherwise it registers an
 * alert that reads the hidden message.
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
using FenlaNor.Permission;
using FenlaNor.Operational;

public partial class Lock : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // A missing session value throws on ToString, and non-numeric text throws in
                // int.Parse; either way the catch falls back to English.
                languageID = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = UIMessageManager.LANG_ID_EN;
            }

            UIMessageManager messageManager = UIMessageManager.getInstance();

            this.lblTitle.Text = messageManager.get(languageID, "common.message.LockTip");

            this.lblLockMessage.Text = messageManager.get(languageID, "common.message.LockMessage");
            this.lblCurrentUser.Text = messageManager.get(languageID, "common.administration.CurrentUser")
                + messageManager.get(languageID,"common.label.Colon")
                + Session["oaUserName"];
            
            this.btnOK.Value = messageManager.get(languageID, "common.button.OK");

            this.lblPassword.Text = messageManager.get(languageID, "common.administration.Password");
            // The text sits in a hidden field so the startup alert can read it by element id and
            // show it without building the message into script.
            this.hidWrongPassword.Value = messageManager.get(languageID, "common.message.WrongPassword");

            switch (languageID)
            {
                case UIMessageManager.LANG_ID_CN:
                    this.lblCopyright.Text = "蓝海信息";
                    break;
                case UIMessageManager.LANG_ID_HK:
                    this.lblCopyright.Text = "藍海資訊";
                    break;
                case UIMessageManager.LANG_ID_EN:
                    this.lblCopyright.Text = "GalriNix";
                    break;
                case UIMessageManager.LANG_ID_JP:
                    this.lblCopyright.Text = "GalriNix";
                    break;
                case UIMessageManager.LANG_ID_KR:
                    this.lblCopyright.Text = "GalriNix";
                    break;
                default:
                    this.lblCopyright.Text = "GalriNix";
                    break;
            }
        }

    }

    /// <summary>
    /// Unlock: the typed password's MD5 must match the stored one; then the lock flag is cleared and the main frame comes back.
    /// </summary>
    protected void btnOK_ServerClick(object sender, EventArgs e)
    {
        EndUser findEndUser = new EndUser();
        ProcessEndUserFind findPro = new ProcessEndUserFind();
        // ToString throws when oaUserID is absent from the session, so the page needs a signed-in
        // user.
        findEndUser.EndUserID = Session["oaUserID"].ToString();

        findPro.EndUser = findEndUser;
        findPro.Invoke();

        if (findPro.IsFound && findPro.EndUser.Password == EncryptProcessor.GetMD5String(txtPassword.Text))
        {
            Response.Cookies["oalock"].Value = "0";
            // Response.Redirect with only a URL ends the response, so the alert below is
            // registered only when the check fails.
            Response.Redirect("Main.aspx");
        }
        ClientScript.RegisterStartupScript(GetType(), "WrongPassword", "alert(document.getElementById('hidWrongPassword').value);", true);
    }
}
