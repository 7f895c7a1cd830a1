/*
 * This page creates a workflow group from a single name field. On first load it localizes the
 * labels, the validator message and the button, falling back to Khmer when the session language is
 * missing or unreadable. On a valid save it builds a group with a freshly generated ID and the
 * trimmed name, and persists it through ProcessWorkFlowGroupModify. It then records a system log
 * entry and redirects the parent window to the group list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

public class WorkFlow_WorkFlowGroupAdd : Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblAddWorkFlowGroup;
    protected Label lblWorkFlowGroupName;
    protected TextBox txtWorkFlowGroupName;
    protected RequiredFieldValidator valrWorkFlowGroupName;
    protected Button btnSave;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int language;
            try
            {
                language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = (int)Enu_Languages.Khmer;
            }

            UIMessageManager manager = UIMessageManager.getInstance();

            lblAddWorkFlowGroup.Text = manager.get(language, "common.workflow.NewWorkFlowGroup");
            lblWorkFlowGroupName.Text = manager.get(language, "common.workflow.WorkFlowGroupName");
            valrWorkFlowGroupName.Text = manager.get(language, "common.message.FormGroupNameNeed");
            btnSave.Text = manager.get(language, "common.button.Save");
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid includes the RequiredFieldValidator, so a blank name never reaches the save.
        if (IsValid)
        {
            WorkFlowGroup workFlowGroup = new WorkFlowGroup();
            // A new GUID is generated on each click, so saving twice yields two different IDs.
            workFlowGroup.WorkFlowGroupID = Guid.NewGuid().ToString();
            workFlowGroup.WorkFlowGroupName = txtWorkFlowGroupName.Text.Trim();

            ProcessWorkFlowGroupModify group = new ProcessWorkFlowGroupModify();
            group.WorkFlowGroup = workFlowGroup;
            group.Invoke();

            SystemLogManager log = SystemLogManager.getInstance();
            // The log entry needs oaUserCode and oaUserID in the session; the name in the message
            // is passed through getSubStr with 50.
            log.AddLog("WORKFLOWGROUP_ACTION",
                "User " + Session["oaUserCode"].ToString() + " create workflow group :" + StringProcessor.getSubStr(txtWorkFlowGroupName.Text.Trim(), 50) + ".",
                Session["oaUserID"].ToString()
                );
            
            // The script changes the parent window's location rather than this page's, so the
            // enclosing page is what navigates to WorkFlowGroup.aspx.
            Response.Write("<script language='javascript'>parent.location.href='WorkFlowGroup.aspx'</script>"); 
        }
    }
}
