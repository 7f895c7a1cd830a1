/*
 * Renders the form-group navigation page. On first load it translates the labels, shows or hides
 * the new-group and new-form buttons from bits in the session's WFRight value, and writes one link
 * per form group into the ulFormGroup list. Each link opens FormList.aspx for that group ID in the
 * frame named frmCommon. The two buttons only register a client startup script, so any creation is
 * started by browser-side functions of the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public class WorkFlow_FormGroup : System.Web.UI.Page
{
    protected Label lblFormDesign;
    protected Label lblFlowDesign;
    protected Label lblFormGroups;
    protected HtmlGenericControl ulFormGroup;
    protected Button btnNewGroup;
    protected Button btnNewForm;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            int iLanguage;
            try
            {
                // A missing or unparseable session language throws here and the catch falls back
                // to language 3.
                iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblFormDesign.Text = uiMsg.get(iLanguage,"common.workflow.FormDesign");
            lblFlowDesign.Text = uiMsg.get(iLanguage, "common.workflow.FlowDesign");
            lblFormGroups.Text = uiMsg.get(iLanguage, "common.workflow.FormGroups");
            btnNewForm.Text = uiMsg.get(iLanguage, "common.workflow.NewForm");
            btnNewGroup.Text = uiMsg.get(iLanguage, "common.workflow.NewGroup");
            // If WFRight is absent from the session or equals 0, both buttons are hidden.
            // Otherwise each button stays visible only when its own single-bit mask is set in
            // WFRight.
            if (Session["WFRight"] == null || int.Parse(Session["WFRight"].ToString()) == 0)
            {
                btnNewGroup.Visible = false;
                btnNewForm.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    btnNewGroup.Visible = false;
                }
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    btnNewForm.Visible = false;
                }
            }

            string liStr = "";
            ProcessFormGroupFindAll procFormGroupAll = new ProcessFormGroupFindAll();
            procFormGroupAll.Invoke();
            DataSet ds = procFormGroupAll.ResultSet;
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Preset groups get the translated "Ungrouped" label. Other group names are
                    // HTML-encoded before being joined into the link markup.
                    if (bool.Parse(dr["SystemPreset"].ToString()))//default create
                    {
                        liStr += "<li><a href=FormList.aspx?id=" + dr["FormGroupID"].ToString() + " target='frmCommon'>" + uiMsg.get(iLanguage,"common.workflow.Ungrouped") + "</a></li>";
                    }
                    else
                    {
                        liStr += "<li><a href=FormList.aspx?id=" + dr["FormGroupID"].ToString() + " target='frmCommon'>" + HttpUtility.HtmlEncode(dr["FormGroupName"].ToString()) + "</a></li>";
                    }
                }
                // InnerHtml is assigned only when at least one group row exists; with no rows the
                // list keeps its declared markup.
                ulFormGroup.InnerHtml = liStr;
            }

        }
    }
    protected void btnNewGroup_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // The postback returns the page with a call to NewGroupClick emitted as a startup
            // script, which runs once the browser loads the response.
            ClientScript.RegisterStartupScript(ClientScript.GetType(), "myscript", "<script>NewGroupClick();</script>");
        }
    }
    protected void btnNewForm_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // Works the same way as the new-group handler, but emits a call to NewFormClick.
            ClientScript.RegisterStartupScript(ClientScript.GetType(), "myscript", "<script>NewFormClick();</script>");
        }
    }
}
