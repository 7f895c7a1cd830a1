/*
 * Runs only on the first request, not on postbacks. It picks a mailbox from the query string and
 * fills one of three find processes with a Mail and a Recipient built from the session user. If
 * mail is found, it adds computed Url and Size columns to the first result table and binds the
 * grid. As the grid builds each row, gridviewMail_RowDataBound reads the same IsRead column to
 * bold unread mail.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

/// <summary>
/// One mailbox of the internal mail (MailList.aspx?type=1 inbox, 2 sent, 3 drafts, 4 recycle bin),
/// framed by InternalMail.aspx; a row opens the mail in MailDetails.aspx, a draft in MailEdit.aspx.
/// </summary>
public partial class PersonalOffice_MailList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            // If the language is missing, not numeric or outside the short range, English is used.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = Constants.LANGUAGE_ENGLISH;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            int boxType;
            // A missing or non-numeric type falls back to the inbox; unknown numbers also reach
            // the inbox through the final else.
            if (!int.TryParse(Request.QueryString["type"], out boxType))
                boxType = (int)WebConstants.MailBoxType.Inbox;

            // These headers are the defaults; the sent and draft branch overrides column 1.
            gridviewMail.Columns[0].HeaderText = uiMsg.get(lang, "common.mail.Topic");
            gridviewMail.Columns[1].HeaderText = uiMsg.get(lang, "common.mail.Sender");
            gridviewMail.Columns[2].HeaderText = uiMsg.get(lang, "common.mail.Time");
            gridviewMail.Columns[3].HeaderText = uiMsg.get(lang, "common.mail.Size");

            DataSet ds = null;
            string userID = Session["oaUserID"].ToString();
            if (boxType == (int)WebConstants.MailBoxType.SentItems_Out || boxType == (int)WebConstants.MailBoxType.Draft)
            {
                lblTitle.Text = uiMsg.get(lang, boxType == (int)WebConstants.MailBoxType.Draft ? "common.mail.DraftBox" : "common.mail.Outbox");
                gridviewMail.Columns[1].HeaderText = uiMsg.get(lang, "common.mail.Addressee");
                ((BoundField)gridviewMail.Columns[1]).DataField = "Addressee";
                Mail mail = new Mail();
                mail.Creator = userID;
                // One out-find serves both the sent and draft boxes; IsDraft chooses between them.
                mail.IsDraft = boxType == (int)WebConstants.MailBoxType.Draft;
                ProcessMailsOutFind process = new ProcessMailsOutFind();
                process.Mail = mail;
                process.Recipient = new Recipient();
                process.Invoke();
                if (process.IsMailFound)
                    ds = process.ResultSet;
            }
            else if (boxType == (int)WebConstants.MailBoxType.Trash)
            {
                lblTitle.Text = uiMsg.get(lang, "common.mail.Recycle");
                Recipient recipient = new Recipient();
                recipient.ObjectID = userID;
                Mail mail = new Mail();
                mail.Creator = userID;
                ProcessMailsDeleteFind process = new ProcessMailsDeleteFind();
                process.Mail = mail;
                process.Recipient = recipient;
                process.Invoke();
                if (process.IsMailFound)
                    ds = process.ResultSet;
            }
            else
            {
                // Resets an unknown type to the inbox code, so the URLs built below carry that
                // code.
                boxType = (int)WebConstants.MailBoxType.Inbox;
                lblTitle.Text = uiMsg.get(lang, "common.mail.Inbox");
                Recipient recipient = new Recipient();
                recipient.ObjectID = userID;
                ProcessMailsFind process = new ProcessMailsFind();
                process.Mail = new Mail();
                process.Recipient = recipient;
                process.Invoke();
                if (process.IsMailFound)
                    ds = process.ResultSet;
            }

            // ds stays null when the chosen process finds nothing; the grid is then left unbound
            // and only the message shows.
            if (ds == null)
            {
                lblNoData.Text = uiMsg.get(lang, "common.message.NoDataFound");
                return;
            }

            DataTable table = ds.Tables[0];
            // The two columns are added before binding and filled row by row, so the grid can bind
            // to them like stored data.
            table.Columns.Add("Url", typeof(string));
            table.Columns.Add("Size", typeof(string));
            foreach (DataRow row in table.Rows)
            {
                string mailID = Server.UrlEncode(row["MailID"].ToString());
                if (boxType == (int)WebConstants.MailBoxType.Draft)
                {
                    row["Url"] = "MailEdit.aspx?id=" + mailID + "&edittype=" + Constants.MAIL_DRAFT;
                }
                else
                {
                    // In the trash, boxtype stays the trash code while boxcode takes each row's
                    // own BoxCode.
                    int boxCode = boxType;
                    if (boxType == (int)WebConstants.MailBoxType.Trash)
                        boxCode = int.Parse(row["BoxCode"].ToString());
                    // Only an explicit false gives "0"; an absent column or DBNull counts as read.
                    // For example, IsRead false gives isread=0.
                    string isRead = "1";
                    if (table.Columns.Contains("IsRead") && row["IsRead"] != DBNull.Value && !(bool)row["IsRead"])
                        isRead = "0";
                    row["Url"] = "MailDetails.aspx?id=" + mailID + "&boxtype=" + boxType + "&isread=" + isRead + "&boxcode=" + boxCode;
                }
                // TryParse leaves 0 when MailSize is empty or not numeric, so CountFileSize gets
                // 0.
                long size = 0;
                long.TryParse(row["MailSize"].ToString(), out size);
                row["Size"] = FenlaNor.Operational.FileOperations.CountFileSize(size);
            }
            gridviewMail.DataSource = ds;
            gridviewMail.DataBind();
        }
    }

    protected void gridviewMail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have no DataItem, so only data rows are checked, using the same
        // IsRead rule as the isread link value.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = (DataRowView)e.Row.DataItem;
            if (row.Row.Table.Columns.Contains("IsRead") && row["IsRead"] != DBNull.Value && !(bool)row["IsRead"])
                e.Row.Font.Bold = true;
        }
    }
}
