/*
 * Builds, on the first request only, a grid of the workflows in the group whose ID is the "id"
 * query value. It picks a status filter and a column set from the "type" value, asks
 * ProcessWorkFlowsFind for the matching rows, then binds them or shows a localized no-data
 * message.
 */
using System;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

/// <summary>
/// The workflows of a workflow group (~/WorkFlow/WorkFlowList.aspx?id={WorkFlowGroupID}&type=):
/// type 1 (from NewWork) lists the published workflows, each starting a new work item; type 2 (from
/// WorkFlowGroup and WorkFlowAdd) lists all of them, each opening WorkFlowEdit and the flow designer.
/// </summary>
public partial class WorkFlow_WorkFlowList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int iLanguage;
            try
            {
                // Any failure here is caught below and the page falls back to English text. That
                // includes a missing session value (null.ToString() throws), a non-numeric string,
                // or a number outside the short range.
                iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLanguage = Constants.LANGUAGE_ENGLISH;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblWorkFlowList.Text = uiMsg.get(iLanguage, "common.workflow.WorkFlowList");

            // Only an exact match of "type" with WaitForMe's integer written as text gives the
            // start list. A missing or different value gives the full list with status and action
            // columns.
            bool bStartList = Request.QueryString["type"] == ((int)Enu_WorkFlowType.WaitForMe).ToString();
            WorkFlow workFlow = new WorkFlow();
            workFlow.WorkFlowGroupID = Request.QueryString["id"];
            // The start list asks only for WORKFLOW_FINAL workflows; the other list passes
            // WORKFLOW_ALL, so its rows can be of any status.
            workFlow.WorkFlowStatus = bStartList ? Constants.WORKFLOW_FINAL : Constants.WORKFLOW_ALL;
            ProcessWorkFlowsFind process = new ProcessWorkFlowsFind();
            process.WorkFlow = workFlow;
            process.Invoke();

            // The name and form columns are shared by both lists. The columns after them depend on
            // bStartList, and each template is given the page language.
            BoundField bfName = new BoundField();
            bfName.HeaderText = uiMsg.get(iLanguage, "common.workflow.WorkFlowName");
            bfName.DataField = "WorkFlowName";
            gridviewWorkFlow.Columns.Add(bfName);
            BoundField bfForm = new BoundField();
            bfForm.HeaderText = uiMsg.get(iLanguage, "common.workflow.FormName");
            bfForm.DataField = "FormName";
            gridviewWorkFlow.Columns.Add(bfForm);
            if (bStartList)
            {
                TemplateField tfStart = new TemplateField();
                tfStart.HeaderText = uiMsg.get(iLanguage, "common.label.Action");
                tfStart.ItemTemplate = new GridViewItemTemplate("FlowActionImage2", iLanguage);
                gridviewWorkFlow.Columns.Add(tfStart);
            }
            else
            {
                TemplateField tfStatus = new TemplateField();
                tfStatus.HeaderText = uiMsg.get(iLanguage, "common.workflow.FlowStatus");
                tfStatus.ItemTemplate = new GridViewItemTemplate("WorkFlowStatus", iLanguage);
                gridviewWorkFlow.Columns.Add(tfStatus);
                TemplateField tfAction = new TemplateField();
                tfAction.HeaderText = uiMsg.get(iLanguage, "common.label.Action");
                tfAction.ItemTemplate = new GridViewItemTemplate("FlowActionImage", iLanguage);
                gridviewWorkFlow.Columns.Add(tfAction);
            }

            // When nothing is found, the grid is never bound and only the no-data label gets text.
            if (process.IsFound)
            {
                gridviewWorkFlow.DataSource = process.ResultSet;
                gridviewWorkFlow.DataBind();
            }
            else
            {
                lblDataNotFound.Text = uiMsg.get(iLanguage, "common.message.NoDataFound");
            }
        }
    }
}
