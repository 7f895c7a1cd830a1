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

public partial class Lock : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // A missing or non-numeric session value falls back to English.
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

            EndUser findEndUser = new EndUser();
            ProcessEndUserFind findPro = new ProcessEndUserFind();
            // Requires oaUserID in session; a missing entry makes ToString throw.
            findEndUser.EndUserID = Session["oaUserID"].ToString();

            findPro.EndUser = findEndUser;
            findPro.Invoke();

            if (findPro.IsFound)
            {

                // Left empty when no user record matches.
                hidPassword.Value = findPro.EndUser.Password;

            }

            this.lblPassword.Text = messageManager.get(languageID, "common.administration.Password");
            this.hidWrongPassword.Value = messageManager.get(languageID, "common.message.WrongPassword");

            // Only the two Chinese language IDs get a localized name. Every other ID, listed or
            // not, gets the default.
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
}
