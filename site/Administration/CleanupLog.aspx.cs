/*
 * Prepares the log cleanup page on its first request only. It picks the UI language from session
 * and fills the hidden confirmation texts, labels and delete captions through UIMessageManager. It
 * then asks two processes for system-log and error-log counts at 30-day and 180-day cutoffs and
 * appends each count to its label. A zero count disables its delete button. The ADRight session
 * bitmask then hides tag panels and may disable all four buttons.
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

public partial class Administration_CleanupLog : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            int lang;
            // A missing session entry (ToString on null throws) or a value that isn't a short
            // number lands in the catch and gives language 3.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //Message
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            // Hidden fields are rendered into the page, so these translated strings reach the
            // client for the delete confirmation.
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            //language
            lblSystemLog.Text = uiMsg.get(lang, "common.administration.SystemLog");
            lblErrorLog.Text = uiMsg.get(lang, "common.administration.ErrorLog");
            lblCleanupLog.Text = uiMsg.get(lang, "common.administration.CleanupLog");
            lblCleanupSystem.Text = uiMsg.get(lang, "common.administration.CleanupSystem");
            lblSystemLog1.Text = uiMsg.get(lang, "common.administration.SystemLog");
            lblUpgrade.Text = uiMsg.get(lang, "common.label.Upgrade");
            lblErrorLog1.Text = uiMsg.get(lang, "common.administration.ErrorLog");
            // Each count label ends with the translated colon so the count appended below follows
            // it; if a process finds nothing, the label keeps just this prefix.
            lblSystemLogCount30.Text = uiMsg.get(lang, "common.message.LogNumber30") + uiMsg.get(lang, "common.label.Colon");
            lblSystemLogCount180.Text = uiMsg.get(lang, "common.message.LogNumber180") + uiMsg.get(lang, "common.label.Colon");
            lblErrorLogCount30.Text = uiMsg.get(lang, "common.message.LogNumber30") + uiMsg.get(lang, "common.label.Colon");
            lblErrorLogCount180.Text = uiMsg.get(lang, "common.message.LogNumber180") + uiMsg.get(lang, "common.label.Colon");
            btnDelete1.Value = uiMsg.get(lang, "common.button.Delete");
            btnDelete2.Value = uiMsg.get(lang, "common.button.Delete");
            btnDelete3.Value = uiMsg.get(lang, "common.button.Delete");
            btnDelete4.Value = uiMsg.get(lang, "common.button.Delete");
            lblAbout.Text = uiMsg.get(lang, "common.label.About");

            // Both cutoffs come from the server's local clock at load time and feed both count
            // processes; a load at noon on day D gives noon of D-30 and D-180.
            DateTime date30 = System.DateTime.Now.AddDays(-30);//Log DateTime        
            DateTime date180 = System.DateTime.Now.AddDays(-180);//Log DateTime            
            ProcessSystemLogsCount processLog = new ProcessSystemLogsCount();
            processLog.dtDate30 = date30;
            processLog.dtDate180 = date180;
            // Invoke runs only after both dates are set; IsFound then decides whether ResultSet is
            // read.
            processLog.Invoke(); //System Log
            if (processLog.IsFound)
            {
                // Row 0 of the first table holds the 30-day count in column 0 and the 180-day
                // count in column 1; a count of "0" disables the matching button.
                lblSystemLogCount30.Text += processLog.ResultSet.Tables[0].Rows[0][0].ToString();
                if (processLog.ResultSet.Tables[0].Rows[0][0].ToString() == "0") { btnDelete1.Disabled = true; }
                lblSystemLogCount180.Text += processLog.ResultSet.Tables[0].Rows[0][1].ToString();
                if (processLog.ResultSet.Tables[0].Rows[0][1].ToString() == "0") { btnDelete2.Disabled = true; }
            }

            ProcessSystemErrorLogsCount processErrorLog = new ProcessSystemErrorLogsCount();
            processErrorLog.dtDate180 = date180;
            processErrorLog.dtDate30 = date30;
            // The error-log result has the same layout and drives buttons 3 and 4.
            processErrorLog.Invoke(); //Error Log
            if (processErrorLog.IsFound)
            {
                lblErrorLogCount30.Text += processErrorLog.ResultSet.Tables[0].Rows[0][0].ToString();
                if (processErrorLog.ResultSet.Tables[0].Rows[0][0].ToString() == "0") { btnDelete3.Disabled = true; }
                lblErrorLogCount180.Text += processErrorLog.ResultSet.Tables[0].Rows[0][1].ToString();
                if (processErrorLog.ResultSet.Tables[0].Rows[0][1].ToString() == "0") { btnDelete4.Disabled = true; }
            }
            // Rights are checked after the counts, so they can disable more buttons but never
            // re-enable one already disabled for a zero count; a missing or zero ADRight hides
            // every panel and disables every button.
            if ((Session["ADRight"]!=null)&&(int.Parse(Session["ADRight"].ToString()) != 0))
            {
                // Each test ANDs the rights value with a single-bit mask written as a binary
                // string; a clear bit hides that panel.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                    tag2.Visible = false;
                }
                // This one bit governs all four delete buttons together, whatever the log type or
                // age.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    btnDelete1.Disabled = true;
                    btnDelete2.Disabled = true;
                    btnDelete3.Disabled = true;
                    btnDelete4.Disabled = true;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    tag4.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    tag6.Visible = false;
                }
            }
            else
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag4.Visible = false;
                tag6.Visible = false;
                btnDelete1.Disabled = true;
                btnDelete2.Disabled = true;
                btnDelete3.Disabled = true;
                btnDelete4.Disabled = true;
            }
        }
    }
}
