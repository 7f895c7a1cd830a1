using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Bottom : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            int languageID;
            // The session holds a string, so it is parsed. If the value is absent, ToString on
            // null throws. Any failure here falls back to English, so a session without that value
            // shows the English line.
            try
            {
                languageID = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = UIMessageManager.LANG_ID_EN;
            }

            UIMessageManager messageManager = UIMessageManager.getInstance();

            switch (languageID)
            {
                case UIMessageManager.LANG_ID_CN:
                    this.lblFenteNex.Text = "蓝海信息 版权所有";
                    break;
                case UIMessageManager.LANG_ID_HK:
                    this.lblFenteNex.Text = "藍海資訊 版權所有";
                    break;
                case UIMessageManager.LANG_ID_EN:
                    this.lblFenteNex.Text = "Bluesea Info &nbsp;&nbsp;  All rights reserved";
                    break;
                case UIMessageManager.LANG_ID_JP:
                    this.lblFenteNex.Text = "ブルーシー情報 &nbsp;&nbsp; 全著作権所有";
                    break;
                case UIMessageManager.LANG_ID_KR:
                    this.lblFenteNex.Text = "FenteNex.example All rights reserved";
                    break;
                // Any other language ID, including a number that parses but is not listed, gets
                // the same text as the Korean case.
                default:
                    this.lblFenteNex.Text = "FenteNex.example All rights reserved";
                    break;
            }

        }

   }
}
