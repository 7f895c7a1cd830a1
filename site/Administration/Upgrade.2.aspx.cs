/*
 * Builds an administration page's whole control tree in code, then runs one server action per
 * button click. FrameworkInitialize calls BuildLayout after the base step. BuildLayout mixes
 * literal HTML strings with labels, text boxes, buttons and tab items made by small factory
 * helpers, and adds them in rendering order. The page has a row of six navigation tabs and two
 * fieldsets. The upgrade button calls clsUpgrade.UpgradeDb with no input. The OK button passes the
 * weather-code box's text to clsDB.ResetWeatherCode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using FenlaNor.Common;

using System.Data.Common;
using System.Data.SqlClient;
using FenlaNor.BusinessLogic;
using FenlaNor.Permission;
using System.Data.Odbc;

public class Administration_Upgrade : System.Web.UI.Page
{
    /// <summary>
    /// These fields are filled by BuildLayout, not by a markup parser; each control's ID matches
    /// its field name.
    /// </summary>
    protected HtmlForm form1;
    protected HtmlGenericControl tag1;
    protected HtmlGenericControl tag2;
    protected HtmlGenericControl tag3;
    protected HtmlGenericControl tag4;
    protected HtmlGenericControl tag5;
    protected HtmlGenericControl tag6;
    protected Label lblSystemLog;
    protected Label lblErrorLog;
    protected Label lblCleanupLog;
    protected Label lblCleanupSystem;
    protected Label lblUpgrade;
    protected Label lblAbout;
    protected Label lblUpgradeDatabase;
    protected Label lblMessage;
    protected Button btnUpgrade;
    protected TextBox txtMessage;
    protected Label lblResetWeatherCode;
    protected Label lblWeatherCode;
    protected TextBox txtWeatherCode;
    protected Button btnOK;

    /// <summary>
    /// Building here means every control exists, with a fixed ID, before any later page stage.
    /// Adding the controls in the same order on each request keeps their generated IDs and view
    /// state matching across postbacks.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        BuildLayout();
    }

    /// <summary>
    /// The order of the Add calls is the order of the rendered HTML, so a control moved in this
    /// method also moves on the page.
    /// </summary>
    private void BuildLayout()
    {
        Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

        // An HtmlHead control lets the page's header and the HtmlTitle render as server controls.
        // The stylesheet paths are relative, so they resolve one folder above this page's URL.
        HtmlHead head = new HtmlHead("head");
        head.Controls.Add(new HtmlTitle());
        head.Controls.Add(CreateStyleSheet("../CSS/desktop.css"));
        head.Controls.Add(CreateStyleSheet("../CSS/gridview.css"));
        head.Controls.Add(CreateStyleSheet("../CSS/control.css"));
        Controls.Add(head);

        // The body's onload attribute calls Load_Init in the browser once the page has loaded.
        Controls.Add(new LiteralControl("\r\n<body onload=\"Load_Init()\">\r\n    "));

        form1 = new HtmlForm();
        form1.ID = "form1";

        lblSystemLog = CreateLabel("lblSystemLog", null);
        lblErrorLog = CreateLabel("lblErrorLog", null);
        lblCleanupLog = CreateLabel("lblCleanupLog", null);
        lblCleanupSystem = CreateLabel("lblCleanupSystem", null);
        // Only the Upgrade tab gets the selected styles: "selectspan1" on its label here and
        // "selectli1" on its anchor below. This marks the tab for this page as the current one.
        lblUpgrade = CreateLabel("lblUpgrade", "selectspan1");
        lblAbout = CreateLabel("lblAbout", null);

        tag1 = CreateTab("tag1", "<a href=\"SystemLog.aspx\">", lblSystemLog);
        tag2 = CreateTab("tag2", "<a href=\"ErrorLog.aspx\">", lblErrorLog);
        tag3 = CreateTab("tag3", "<a href=\"CleanupLog.aspx\">", lblCleanupLog);
        tag4 = CreateTab("tag4", "<a href=\"CleanupSystem.aspx\">", lblCleanupSystem);
        // tag6 is created before tag5 and added to the form in the same order, so the Upgrade tab
        // renders before the About tab.
        tag6 = CreateTab("tag6", "<a class=\"selectli1\" href=\"Upgrade.aspx\">", lblUpgrade);
        tag5 = CreateTab("tag5", "<a href=\"About.aspx\">", lblAbout);

        lblUpgradeDatabase = CreateLabel("lblUpgradeDatabase", null);
        lblMessage = CreateLabel("lblMessage", null);

        btnUpgrade = CreateButton("btnUpgrade");
        btnUpgrade.Click += new EventHandler(btnUpgrade_Click);

        txtMessage = new TextBox();
        // ApplyStyleSheetSkin(this) applies any matching skin from the page's StyleSheetTheme to
        // the new control.
        txtMessage.ApplyStyleSheetSkin(this);
        txtMessage.ID = "txtMessage";
        txtMessage.TextMode = TextBoxMode.MultiLine;
        txtMessage.Rows = 20;
        txtMessage.Columns = 60;

        lblResetWeatherCode = CreateLabel("lblResetWeatherCode", null);
        lblWeatherCode = CreateLabel("lblWeatherCode", null);

        txtWeatherCode = new TextBox();
        txtWeatherCode.ApplyStyleSheetSkin(this);
        txtWeatherCode.ID = "txtWeatherCode";
        // MaxLength renders as the maxlength attribute, which limits typing in the browser to 500
        // characters.
        txtWeatherCode.MaxLength = 500;
        txtWeatherCode.CssClass = "txtwxl";

        btnOK = CreateButton("btnOK");
        btnOK.Click += new EventHandler(btnOK_Click);

        // This whitespace only indents the generated HTML source; it has no visual effect.
        string indent = "\r\n                    ";
        ControlCollection form = form1.Controls;
        form.Add(new LiteralControl("\r\n        <div id=\"container\">\r\n            <div id=\"title\">\r\n                <ul>" + indent));
        form.Add(tag1);
        form.Add(new LiteralControl(indent));
        form.Add(tag2);
        form.Add(new LiteralControl(indent));
        form.Add(tag3);
        form.Add(new LiteralControl(indent));
        form.Add(tag4);
        form.Add(new LiteralControl(indent));
        form.Add(tag6);
        form.Add(new LiteralControl(indent));
        form.Add(tag5);
        form.Add(new LiteralControl("\r\n                </ul>\r\n            </div>\r\n            <div class=\"mrc1\" id=\"mrc\">\r\n                <div id=\"mrc1\">\r\n                    <fieldset class=\"fieldsetstyle\" >\r\n                        <legend>"));
        form.Add(lblUpgradeDatabase);
        form.Add(new LiteralControl("</legend>\r\n                        <table>\r\n                            <tr>\r\n                                <td>"));
        form.Add(lblMessage);
        // The &nbsp; keeps the cell from collapsing when lblMessage is empty.
        form.Add(new LiteralControl("&nbsp;</td>\r\n                                <td>\r\n                                    <div class=\"buttons\">\r\n                                        "));
        form.Add(btnUpgrade);
        form.Add(new LiteralControl("\r\n                                    </div>\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td colspan=\"2\">\r\n                                    "));
        form.Add(txtMessage);
        form.Add(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </fieldset>\r\n                    <fieldset class=\"fieldsetstyle\" >\r\n                        <legend>"));
        form.Add(lblResetWeatherCode);
        form.Add(new LiteralControl("</legend>\r\n                        <table>\r\n                            <tr>\r\n                                <td>\r\n                                    "));
        form.Add(lblWeatherCode);
        form.Add(new LiteralControl("\r\n                                    "));
        form.Add(txtWeatherCode);
        form.Add(new LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    <div class=\"buttons\">\r\n                                        "));
        form.Add(btnOK);
        form.Add(new LiteralControl("\r\n                                    </div>\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </fieldset>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    "));

        Controls.Add(form1);
        Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    /// <summary>
    /// type and rel go through Attributes because they are written out as plain link attributes.
    /// </summary>
    private static HtmlLink CreateStyleSheet(string href)
    {
        HtmlLink link = new HtmlLink();
        link.Href = href;
        link.Attributes["type"] = "text/css";
        link.Attributes["rel"] = "Stylesheet";
        return link;
    }

    /// <summary>
    /// Passing null for cssClass leaves CssClass at its default, so no class attribute is rendered.
    /// </summary>
    private Label CreateLabel(string id, string cssClass)
    {
        Label label = new Label();
        label.ApplyStyleSheetSkin(this);
        label.ID = id;
        if (cssClass != null)
        {
            label.CssClass = cssClass;
        }
        return label;
    }

    /// <summary>
    /// Every button made here shares the "regular" CSS class and the page's skin.
    /// </summary>
    private Button CreateButton(string id)
    {
        Button button = new Button();
        button.ApplyStyleSheetSkin(this);
        button.ID = id;
        button.CssClass = "regular";
        return button;
    }

    /// <summary>
    /// anchor must be a single unclosed opening tag, because a literal "&lt;/a&gt;" is added after
    /// the caption. For example, "&lt;a href=\"About.aspx\"&gt;" plus lblAbout renders as an li
    /// holding one link around that label.
    /// </summary>
    private static HtmlGenericControl CreateTab(string id, string anchor, Label caption)
    {
        HtmlGenericControl item = new HtmlGenericControl("li");
        item.ID = id;
        item.Controls.Add(new LiteralControl(anchor));
        item.Controls.Add(caption);
        item.Controls.Add(new LiteralControl("</a>"));
        return item;
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
       
    }
    /// <summary>
    /// Runs on postback after the upgrade button is clicked. No page input is passed in, and
    /// lblMessage and txtMessage are not updated here.
    /// </summary>
    public void btnUpgrade_Click(object sender, System.EventArgs e)
    {
        clsUpgrade.UpgradeDb();
    }
    /// <summary>
    /// Passes the box text exactly as posted, which can be an empty string if the box was left
    /// blank.
    /// </summary>
    public void btnOK_Click(object sender, System.EventArgs e)
    {
        clsDB.ResetWeatherCode(this.txtWeatherCode.Text);            
    }
}
