/*
 * Shows and edits one app setting, the endpoint under WsHttpBinding_IPermissionShipper. Saving
 * splices the new value into the raw app.config text, writes the file back, then refreshes
 * appSettings so the label shows the stored value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
public partial class Administration_WCF : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Read only on first load; the save handler sets the label itself after writing.
        if (!IsPostBack)
        {
            AppSettingsReader appreader = new AppSettingsReader();
            lblCurrentEndpointValue.Text = appreader.GetValue("WsHttpBinding_IPermissionShipper", typeof(String)).ToString();
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        System.IO.StreamReader sr = new System.IO.StreamReader(MapPath("/app.config"));
        string read_contents = sr.ReadToEnd();
        sr.Close();
        int position = read_contents.IndexOf("WsHttpBinding_IPermissionShipper");
        // The first quote at or after the key closes the key's own attribute, so the next quote
        // opens the value; in key="K" value="abc" this lands just before abc.
        int openQuote = read_contents.IndexOf("\"", read_contents.IndexOf("\"", position) + 1);
        int closeQuote = read_contents.IndexOf("\"", openQuote + 1);
        int length = (closeQuote - 1) - (openQuote + 1);
        // length + 1 equals closeQuote - openQuote - 1, the characters between the two quotes, so
        // matching is the old value without its quotes.
        string matching = read_contents.Substring(openQuote + 1, length + 1);
        // Escape turns quotes, ampersands and angle brackets into XML entities so the new text
        // stays inside the attribute.
        read_contents = read_contents.Remove(openQuote + 1, matching.Length).Insert(openQuote + 1, System.Security.SecurityElement.Escape(txtRevisedTo.Text));
        System.IO.StreamWriter sw = new System.IO.StreamWriter(MapPath("/app.config"));
        sw.Write(read_contents);
        sw.Close();
        // Without this refresh the reader below would return the cached value from before the
        // write.
        ConfigurationManager.RefreshSection("appSettings");
        AppSettingsReader appreader = new AppSettingsReader();
        lblCurrentEndpointValue.Text = appreader.GetValue("WsHttpBinding_IPermissionShipper", typeof(String)).ToString();
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("index.aspx");
    }
}
