/*
 * This page shows and rewrites the WsHttpBinding_IPermissionShipper app setting. Page_Load sets
 * the localized captions and reads the current value through AppSettingsReader. btnSave_Click
 * replaces the value's text inside the app.config file at the site root, calls RefreshAppSettings
 * and reads the value again to update the label.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Administration_WCF : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int cL;
            try
            {
                cL = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                cL = 3;
            }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();

            lblWCFTitle.Text = uIMessageManager.get(cL, "common.administration.WCFServiceConfiguration");

            btnSave.Text = uIMessageManager.get(cL, "common.button.Save");
            btnReturn.Text = uIMessageManager.get(cL, "common.button.Return");

            lblCurrentEndpoint.Text = uIMessageManager.get(cL, "common.administration.CurrentEndpointValue") + uIMessageManager.get(cL, "common.label.Colon");
            lblRevisedTo.Text = uIMessageManager.get(cL, "common.label.RevisedTo") + uIMessageManager.get(cL, "common.label.Colon");

            AppSettingsReader appreader = new AppSettingsReader();
            // The label shows the value exactly as AppSettingsReader returns it for this key.
            lblCurrentEndpointValue.Text = appreader.GetValue("WsHttpBinding_IPermissionShipper", typeof(String)).ToString();
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(MapPath("/app.config"));
            string read_contents = sr.ReadToEnd();
            sr.Close();
            // Finds the first occurrence of the key text in the raw file; the quote search below
            // is anchored on that position.
            int position = read_contents.IndexOf("WsHttpBinding_IPermissionShipper");
            // The first quote after the key is the one closing the key; the value lies between the next two.
            int openQuote = read_contents.IndexOf("\"", read_contents.IndexOf("\"", position) + 1);
            int closeQuote = read_contents.IndexOf("\"", openQuote + 1);
            // Worked example: with quotes at 10 and 20, length is 8 and Substring(11, 9) takes the
            // nine characters between them.
            int length = (closeQuote - 1) - (openQuote + 1);
            string matching = read_contents.Substring(openQuote + 1, length + 1);
            // The new text is XML-escaped, so quotes, ampersands or angle brackets in it keep the
            // attribute well-formed.
            read_contents = read_contents.Remove(openQuote + 1, matching.Length).Insert(openQuote + 1, System.Security.SecurityElement.Escape(txtRevisedTo.Text));
            System.IO.StreamWriter sw = new System.IO.StreamWriter(MapPath("/app.config"));
            sw.Write(read_contents);
            sw.Close();
            RefreshAppSettings();
            // Reading the setting again after the refresh updates the label with the saved value.
            AppSettingsReader appreader = new AppSettingsReader();
            lblCurrentEndpointValue.Text = appreader.GetValue("WsHttpBinding_IPermissionShipper", typeof(String)).ToString();
        }
    }

    /// <summary>
    /// Goes back to the settings page when validation passes.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Response.Redirect("Settings.aspx?id=00000000-0000-0000-0000-000000000000");
        }
    }
}
