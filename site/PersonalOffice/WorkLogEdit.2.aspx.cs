/*
 * Shows a form for creating or editing one work log entry, with every control built in code rather
 * than from markup. OnInit assembles the control tree: a head, then a form holding date, title and
 * content fields, their validators, a rich-text editor and a calendar extender, and save and
 * return buttons. On the first request Page_Load sets localized captions and, when the query
 * string carries an id, loads that entry into the fields and keeps the id in a hidden field. On
 * save, that hidden field decides between adding and editing, and the shared saveFailed flag
 * decides whether the page redirects to Journal.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public class PersonalOffice_AddJournal : System.Web.UI.Page
{
    protected Label lblEditWorkLog;
    protected Label lblDate;
    protected TextBox txtDate;
    protected Label lblTitle;
    protected TextBox txtTitle;
    protected HiddenField hidWorkLogID;
    protected RequiredFieldValidator valrTitle;
    protected Label lblContent;
    protected TextBox txtContent;
    protected HtmlEditorExtender HtmlEditorExtender1;
    protected RequiredFieldValidator valrContent;
    protected Button btnSave;
    protected Button btnReturn;
    protected CalendarExtender CalendarExtender1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;
    /// <summary>
    /// Set to true by addWorkLog or editWorkLog when the business process reports an exception,
    /// then read by btnSave_Click in the same request; a page instance serves one request, so it
    /// starts false each time.
    /// </summary>
    private bool saveFailed;

    protected override void OnInit(EventArgs e)
    {
        // The tree is built before base.OnInit so the controls exist when the page loads view
        // state and post data, which lets typed values and btnSave's Click reach them on postback.
        BuildLayout();
        base.OnInit(e);
    }

    private void BuildLayout()
    {
        Controls.Add(new LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

        HtmlHead head = new HtmlHead("head");
        head.Controls.Add(new HtmlTitle());
        HtmlLink commonCss = new HtmlLink();
        commonCss.Href = "../CSS/common.css";
        commonCss.Attributes["type"] = "text/css";
        commonCss.Attributes["rel"] = "Stylesheet";
        head.Controls.Add(commonCss);
        head.Controls.Add(new LiteralControl("\r\n    <script src=\"../Scripts/jquery-1.4.2.min.js\" type=\"text/javascript\"></script>\r\n"));
        Controls.Add(head);
        Controls.Add(new LiteralControl("\r\n<body>\r\n    "));

        lblEditWorkLog = new Label();
        lblEditWorkLog.ID = "lblEditWorkLog";

        lblDate = new Label();
        lblDate.ID = "lblDate";
        lblDate.CssClass = "boldtext";

        txtDate = new TextBox();
        txtDate.ID = "txtDate";

        lblTitle = new Label();
        lblTitle.ID = "lblTitle";
        lblTitle.CssClass = "boldtext";

        txtTitle = new TextBox();
        txtTitle.ID = "txtTitle";
        // Caps the title at 250 characters on the client side.
        txtTitle.MaxLength = 250;
        txtTitle.CssClass = "txtstyle1";

        hidWorkLogID = new HiddenField();
        hidWorkLogID.ID = "hidWorkLogID";

        valrTitle = new RequiredFieldValidator();
        valrTitle.ID = "valrTitle";
        valrTitle.ControlToValidate = "txtTitle";
        valrTitle.CssClass = "redtext boldtext";

        lblContent = new Label();
        lblContent.ID = "lblContent";
        lblContent.CssClass = "boldtext";

        txtContent = new TextBox();
        txtContent.ID = "txtContent";
        txtContent.TextMode = TextBoxMode.MultiLine;
        txtContent.Columns = 80;
        txtContent.Rows = 22;

        HtmlEditorExtender1 = new HtmlEditorExtender();
        HtmlEditorExtender1.ID = "HtmlEditorExtender1";
        HtmlEditorExtender1.DisplaySourceTab = true;
        HtmlEditorExtender1.EnableSanitization = true;
        // The extenders and validators find their targets by ID, so these strings must match the
        // IDs set on txtContent and txtDate.
        HtmlEditorExtender1.TargetControlID = "txtContent";

        valrContent = new RequiredFieldValidator();
        valrContent.ID = "valrContent";
        valrContent.Display = ValidatorDisplay.Dynamic;
        valrContent.ControlToValidate = "txtContent";
        valrContent.CssClass = "redtext boldtext";

        btnSave = new Button();
        btnSave.ID = "btnSave";
        btnSave.CssClass = "regular";
        btnSave.Click += new EventHandler(btnSave_Click);

        btnReturn = new Button();
        btnReturn.ID = "btnReturn";
        btnReturn.CssClass = "regular";
        // Without this, the required-field validators would block leaving the page while the title
        // or content is empty.
        btnReturn.CausesValidation = false;
        btnReturn.Click += new EventHandler(btnReturn_Click);

        CalendarExtender1 = new CalendarExtender();
        CalendarExtender1.ID = "CalendarExtender1";
        CalendarExtender1.TargetControlID = "txtDate";
        // Uses the same yyyy/MM/dd pattern that Page_Load writes into txtDate when loading an
        // entry, so picked and loaded dates look alike.
        CalendarExtender1.Format = "yyyy/MM/dd";

        ScriptManager1 = new ScriptManager();
        ScriptManager1.ID = "ScriptManager1";

        form1 = new HtmlForm();
        form1.ID = "form1";
        // Literals and controls are added in render order, so the HTML table is produced by
        // interleaving markup fragments with the controls they wrap.
        form1.Controls.Add(new LiteralControl("\r\n        <div id=\"container\">\r\n            <br />\r\n            <h2>"));
        form1.Controls.Add(lblEditWorkLog);
        form1.Controls.Add(new LiteralControl("</h2>\r\n            <br /><hr /><br />\r\n            <table>\r\n                <tr>\r\n                    <td>"));
        form1.Controls.Add(lblDate);
        form1.Controls.Add(new LiteralControl("</td>\r\n                    <td>"));
        form1.Controls.Add(txtDate);
        form1.Controls.Add(new LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>"));
        form1.Controls.Add(lblTitle);
        form1.Controls.Add(new LiteralControl("</td>\r\n                    <td>\r\n                        "));
        form1.Controls.Add(txtTitle);
        form1.Controls.Add(new LiteralControl("<span class=\"redtext\">*</span>\r\n                        "));
        form1.Controls.Add(hidWorkLogID);
        form1.Controls.Add(new LiteralControl("\r\n                        "));
        form1.Controls.Add(valrTitle);
        form1.Controls.Add(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td valign=\"top\">"));
        form1.Controls.Add(lblContent);
        form1.Controls.Add(new LiteralControl("</td>\r\n                    <td>\r\n                        <div style=\"background-color:White\">\r\n                            "));
        form1.Controls.Add(txtContent);
        form1.Controls.Add(new LiteralControl("\r\n                        </div>\r\n                        "));
        form1.Controls.Add(HtmlEditorExtender1);
        form1.Controls.Add(new LiteralControl("\r\n                        <br />\r\n                        "));
        form1.Controls.Add(valrContent);
        form1.Controls.Add(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <div class=\"buttons\">\r\n                "));
        form1.Controls.Add(btnSave);
        form1.Controls.Add(new LiteralControl("\r\n                "));
        form1.Controls.Add(btnReturn);
        form1.Controls.Add(new LiteralControl("\r\n            </div>\r\n        </div>\r\n        "));
        form1.Controls.Add(CalendarExtender1);
        form1.Controls.Add(new LiteralControl("\r\n        "));
        // The ScriptManager sits inside the server form, which ASP.NET AJAX requires, and the
        // toolkit extenders rely on it to register their scripts.
        form1.Controls.Add(ScriptManager1);
        form1.Controls.Add(new LiteralControl("\r\n    "));
        Controls.Add(form1);

        Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Captions and loaded values are set only on the first request; setting them again on
        // postback would overwrite what the user typed.
        if (!IsPostBack)
        {
            // If the session holds no language, ToString on null throws and the catch picks 3; a
            // non-numeric value or one outside the Int16 range also falls back to 3, while "2"
            // yields 2.
            int langId;
            try
            {
                langId = Int16.Parse(this.Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langId = 3;
            }

            UIMessageManager msg = UIMessageManager.getInstance();
            this.lblEditWorkLog.Text = msg.get(langId, "common.affair.EditWorkLog");
            this.lblDate.Text = msg.get(langId, "common.affair.EventTime");
            this.lblTitle.Text = msg.get(langId, "common.affair.EventTitle");
            this.valrTitle.ErrorMessage = msg.get(langId, "common.tip.EventTitle");
            this.lblContent.Text = msg.get(langId, "common.affair.EventContent");
            this.valrContent.ErrorMessage = msg.get(langId, "common.tip.EventContent");
            this.btnSave.Text = msg.get(langId, "common.tip.SAVE");
            this.btnReturn.Text = msg.get(langId, "common.tip.Return");

            // An id in the query string means edit mode; without it the hidden field stays empty
            // and saving adds a new entry.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                string WorkLogID = Request.QueryString["id"];
                // Storing the id in the hidden field carries it through the postback, where
                // btnSave_Click reads it to choose edit over add.
                this.hidWorkLogID.Value = WorkLogID;


                WorkLog work = new WorkLog();
                work.WorkLogID = WorkLogID;
                ProcessWorkLogsWorkInfoGet pwlwig = new ProcessWorkLogsWorkInfoGet();
                pwlwig.WorkLog = work;

                pwlwig.Invoke();

                if (pwlwig.IsFound)
                {                    
                    // Each row overwrites the same three fields, so if the process returned
                    // several rows, the last one would be shown.
                    foreach (DataRow dr in pwlwig.ResultSet.Tables[0].Rows)
                    {
                        work = new WorkLog();
                        work.WorkLogTitle = dr["WorkLogTitle"].ToString();
                        work.WorkLogContent = dr["WorkLogContent"].ToString();

                        this.txtTitle.Text = work.WorkLogTitle;
                        this.txtContent.Text = work.WorkLogContent;
                        // The stored date is parsed with the current culture and rewritten as
                        // yyyy/MM/dd, so a stored time of day is dropped from the field.
                        this.txtDate.Text = DateTime.Parse(dr["WorkLogDate"].ToString()).ToString("yyyy/MM/dd");
                    }
                }
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty hidden field, as on a page opened without an id, selects add; any other value
        // is taken as the id of the entry to update.
        if (this.hidWorkLogID.Value == "")
        {
            addWorkLog();
        }
        else
        {
            editWorkLog();
        }
        // Redirection happens only on success; on failure the form stays up below the error text
        // written to the response.
        if (!saveFailed)
        {
            btnReturn_Click(sender, e);
        }
    }

    private void addWorkLog()
    {
        WorkLog work = new WorkLog();
        work.WorkLogTitle = this.txtTitle.Text;
        work.WorkLogContent = this.txtContent.Text;
        // txtDate has no validator, so an empty or unparsable date makes DateTime.Parse throw a
        // FormatException here instead of setting saveFailed.
        work.WorkLogDate = DateTime.Parse(this.txtDate.Text);
        work.Creator = Session["oaUserID"].ToString();
        // A fresh key is generated for each new entry, whereas the edit path reuses the id held in
        // the hidden field.
        work.WorkLogID = GenerateKey.NewKey();
        ProcessWorkLogsAdd pwla = new ProcessWorkLogsAdd();
        pwla.WorkLog = work;
        pwla.Invoke();
        // The process reports failure through its Exception property rather than by throwing, so
        // the message is written out and saveFailed stops the redirect.
        if (pwla.Exception != null)
        {
            Response.Write(pwla.Exception.Message);
            saveFailed = true;
        }
    }

    private void editWorkLog()
    {
        WorkLog work = new WorkLog();
        work.WorkLogID = this.hidWorkLogID.Value;
        work.WorkLogTitle = this.txtTitle.Text;
        work.WorkLogContent = this.txtContent.Text;
        // Only the edit path stamps ModifyTime, and it sets no Creator, unlike adding.
        work.ModifyTime = DateTime.Now;
        work.WorkLogDate = DateTime.Parse(this.txtDate.Text);
        ProcessWorkLogsEdit pwlm = new ProcessWorkLogsEdit();
        pwlm.WorkLog = work;
        pwlm.Invoke();
        if (pwlm.Exception != null)
        {
            Response.Write(pwlm.Exception.Message);
            saveFailed = true;
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // The relative URL resolves against this page's folder, and Response.Redirect ends the
        // current response.
        Response.Redirect("Journal.aspx");
    }
}
