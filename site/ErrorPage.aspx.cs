using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;

public partial class Error : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels are filled only on the first request; a postback, such as the exit button, skips
        // this block and does not rebuild them.
        if (!IsPostBack)
        {
            int nCurrentLang;
            // A missing session entry makes ToString throw on null, and an empty or non-numeric
            // value makes Parse throw; both fall back to English. For example, after btnExit_Click
            // stores "", the next visit parses "" and gets English.
            try
            {
                nCurrentLang = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                nCurrentLang = (int)SystemEnums.Language.English;
            }
            // A numeric "lang" query value overrides the session language; a malformed one is
            // ignored, so the session or English choice stands.
            try
            {
                if (!string.IsNullOrEmpty(Request.QueryString["lang"]))
                {
                    nCurrentLang = Int32.Parse(Request.QueryString["lang"]);
                }
            }
            catch
            {
            }
            // Every message key is resolved in the chosen language; the error heading gets the
            // colon text appended so the value label reads after it.
            UIMessageManager uimm = UIMessageManager.getInstance();
            this.lblTitle.Text = uimm.get(nCurrentLang, "common.message.ErrorWarning");
            this.lblErrorMessage.Text = uimm.get(nCurrentLang, "common.error.ErrorMessage") + uimm.get(nCurrentLang, "common.label.Colon");
            this.lblReturn.Text = uimm.get(nCurrentLang, "common.button.Return");
            this.lblRelogin.Text = uimm.get(nCurrentLang, "common.button.Relogin");
            // The relogin link starts hidden, and only the login error cases below turn it back
            // on.
            this.aRelogin.Visible = false;
            string s = string.Empty;
            int nErrorID;
            switch (nCurrentLang)
            {
                case (int)SystemEnums.Language.ChineseSimplified:
                    lblCopyright.Text = "cymelix";
                    s = "您正在使用的产品可能遭到非法破解，我们无法保证您的数据安全性，请访问百灵软件官网以获得正规版本。";
                    break;
                case (int)SystemEnums.Language.ChineseTraditional:
                    lblCopyright.Text = "galvito";
                    s = "您正在使用的產品可能遭到非法破解，我們無法保證您的數據安全性，請訪問百靈軟件官網以獲得正規版本。";
                    break;
                case (int)SystemEnums.Language.English:
                    lblCopyright.Text = "GalriNix";
                    s = "The product you have used now may have been illegally cracked, we can not guarantee your data security, please visit the official website of FenteNex to get regular versions.";
                    break;
                case (int)SystemEnums.Language.Japanese:
                    lblCopyright.Text = "GalriNix";
                    s = "あなたが今使用している製品が違法にクラックされている可能性があり、私たちはあなたのデータのセキュリティを保証することはできません、定期的なバージョンを取得するためにFenteNexの公式ウェブサイトをご覧ください。";
                    break;
                case (int)SystemEnums.Language.Korean:
                    lblCopyright.Text = "GalriNix";
                    s = "지금 사용한 제품이 불법으로 금이되었을 수 있습니다, 우리는 당신의 데이터 보안을 보장 할 수 없습니다, 일반 버전을 얻을 FenteNex의 공식 웹 사이트를 방문하십시오.";
                    break;
            }
            // An id that parses but matches no case, such as 4 or 33, leaves the value label and
            // both link defaults untouched; a non-numeric id makes Parse throw, the exception is
            // swallowed, and the result is the same.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                try
                {
                    nErrorID = Int32.Parse(Request.QueryString["id"]);
                    switch (nErrorID)
                    {
                        // Ids 1 to 3 report denied operations and hide the return link.
                        case 1:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.UndoPaymentDeny");
                            this.aReturn.Visible = false;
                            break;
                        case 2:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.FailBySettled");
                            this.aReturn.Visible = false;
                            break;
                        case 3:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.AntiauditDeny");
                            this.aReturn.Visible = false;
                            break;
                        // Ids 21 to 28 report workflow definition errors; the return link points
                        // to the workflow editor with the "pid" query value appended as given, so
                        // a missing pid yields an empty id parameter.
                        case 21:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.NoStartStep");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 22:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.NoEndStep");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 23:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.PathNoEnd");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 24:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.PathNoStart");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 25:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.CountersignNoStart");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 26:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.CountersignNoEnd");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 27:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.CountersignStepNoPair");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        case 28:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.CountersignFlowError");
                            this.aReturn.HRef = "WorkFlow/WorkFlowEdit.aspx?id=" + Request.QueryString["pid"];
                            break;
                        // A login failure hides the return link and offers relogin instead.
                        case 31:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.LoginError");
                            this.aReturn.Visible = false;
                            this.aRelogin.Visible = true;
                            break;
                        // Id 32 shows the per-language warning from s in red and reuses the return
                        // link as an external link that opens in a new window.
                        case 32:
                            this.lblErrorMessageValue.Text = s;
                            this.lblErrorMessageValue.ForeColor = System.Drawing.Color.Red;
                            this.aReturn.Visible = true;
                            this.aRelogin.Visible = false;
                            this.aReturn.HRef = "http://www.fentenex.com/";
                            this.aReturn.InnerText = "http://www.fentenex.com/";
                            this.aReturn.Target = "_blank";
                            break;
                        // Ids 34 to 36 behave like 31 but show their message in red.
                        case 34:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.LoginError4");
                            this.lblErrorMessageValue.ForeColor = System.Drawing.Color.Red;
                            this.aReturn.Visible = false;
                            this.aRelogin.Visible = true;
                            break;
                        case 35:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.LoginError5");
                            this.lblErrorMessageValue.ForeColor = System.Drawing.Color.Red;
                            this.aReturn.Visible = false;
                            this.aRelogin.Visible = true;
                            break;
                        case 36:
                            this.lblErrorMessageValue.Text = uimm.get(nCurrentLang, "common.error.LoginError6");
                            this.lblErrorMessageValue.ForeColor = System.Drawing.Color.Red;
                            this.aReturn.Visible = false;
                            this.aRelogin.Visible = true;
                            break;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // With no id, the heading label is overwritten with the not-found text, while the
                // value label keeps its markup content.
                this.lblErrorMessage.Text = uimm.get(nCurrentLang, "common.error.NotFound404");
            }
        }
    }
    /// <summary>
    /// Session keys are set to empty strings rather than removed, so later readers see "" instead
    /// of null. The script then changes the parent window's location, so when this page sits inside
    /// a frame the whole enclosing page moves to Login.aspx.
    /// </summary>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Session["oaUserCode"] = "";
        Session["oaUserName"] = "";
        Session["oaCurrentLanguage"] = "";
        Session["oaUserGender"] = "";
        Session["oaUserForeignName"] = "";
        Response.Write("<script language='javascript'>parent.location.href='Login.aspx'</script>");
    }
}
