/*
 * Localizes the mail centre's labels on the first request and, when the query string identifies a
 * mail, points the frmCommon frame at a MailDetails page for it. The language id comes from
 * session, with a fallback when it cannot be read, and every label text is looked up through
 * UIMessageManager by that id.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class PersonalOffice_InternalMail : System.Web.UI.Page
{
    protected Label lblWriteMail;
    protected Label lblGetMail;
    protected Label lblMailCentre;
    protected Label lblInbox;
    protected Label lblOutbox;
    protected Label lblDraftBox;
    protected Label lblRecycle;
    protected Label lblWorkGroup;
    protected HtmlGenericControl frmCommon;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, not on postbacks.
        if (!IsPostBack)
        {
            int langId;
            try
            {
                // A missing session key, a non-numeric value or one outside Int16 range all throw
                // and end in the catch, which falls back to language 3.
                langId = Int16.Parse(this.Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langId = 3;
            }

            UIMessageManager msg = UIMessageManager.getInstance();
            this.lblWriteMail.Text = msg.get(langId, "common.mail.WriteMail");
            this.lblGetMail.Text = msg.get(langId, "common.mail.GetMail");
            this.lblMailCentre.Text = msg.get(langId, "common.mail.MailCentre");
            this.lblInbox.Text = msg.get(langId, "common.mail.Inbox");
            this.lblOutbox.Text = msg.get(langId, "common.mail.Outbox");
            this.lblDraftBox.Text = msg.get(langId, "common.mail.DraftBox");
            this.lblRecycle.Text = msg.get(langId, "common.mail.Recycle");
            this.lblWorkGroup.Text = msg.get(langId, "common.mail.Workgroup");

            // Both mid and oid must be non-empty; oid becomes the id parameter, mid is passed
            // through unchanged, and the box parameters are fixed at 1 with isread at 0.
            if (!string.IsNullOrEmpty(Request.QueryString["mid"]) && !string.IsNullOrEmpty(Request.QueryString["oid"]))
            {
                string messageID = Request.QueryString["mid"];
                string mailID = Request.QueryString["oid"];
                this.frmCommon.Attributes.Add("src", "MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=0&boxcode=1&mid=" + messageID);
            }

            // The desk value only gates this branch and is never read; no mid is passed to the
            // detail page here.
            if (!string.IsNullOrEmpty(Request.QueryString["mailid"]) && !string.IsNullOrEmpty(Request.QueryString["desk"]))
            {
                string mailID = Request.QueryString["mailid"];
                this.frmCommon.Attributes.Add("src", "MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=0&boxcode=1");
            }
        }
    }
}
