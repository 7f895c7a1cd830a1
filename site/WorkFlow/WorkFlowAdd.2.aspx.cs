/*
 * Saves a new workflow entered on the add form. The flow is inserted first through FlowController,
 * and its result decides whether to show a duplicate-name message, fail, or continue. On success,
 * a flow group record is built from the dropdowns, the hidden field and the looked-up form group,
 * and the browser is sent to the flow group list. Any exception is logged and redirected to the
 * system error page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Xml.Serialization;
using FenlaNor.Operational.WorkFlow;

public class WorkFlow_WorkFlowAdd : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected Label lblAddWorkFlow;
    protected Label lblWorkFlowName;
    protected TextBox txtWorkFlowName;
    protected RequiredFieldValidator valrWorkFlowName;
    protected Label lblWorkFlowGroup;
    protected DropDownList dropWorkFlowGroup;
    protected Label lblFlowType;
    protected DropDownList dropFlowType;
    protected Label lblFormGroup;
    protected DropDownList dropFormGroup;
    protected Label lblFormName;
    protected DropDownList dropFormName;
    protected DropDownList dropFormNameHid;
    protected HiddenField hidFormName;
    protected CompareValidator valcFormName;
    protected Button btnSave;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// This is the only handler with logic; Page_Load does nothing.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            AbstractFlowController flowController = new FlowController();
            // uint.Parse throws on an empty or non-numeric selection or hidden value; that
            // exception lands in the catch below. The hidden field value goes in as the last
            // argument and later becomes FlowId.
            int eventResult = flowController.InsertNewFlow(uint.Parse(dropFlowType.SelectedValue), txtWorkFlowName.Text.Trim(), uint.Parse(dropFormName.SelectedValue), uint.Parse(hidFormName.Value));
            // A result of 0 is reported as a duplicate workflow name, and only 1 lets the save go
            // on.
            if (eventResult == 0)
            {
                // The validator is marked invalid so the message is shown; the method then
                // stops, so nothing is written to the flow group table.
                valrWorkFlowName.ErrorMessage = Resources.WorkFlowRes.exptxtWorkFlowNameExisted;//Work Flow name has already existed.
                valrWorkFlowName.IsValid = false;
                return;
            }
            else if (eventResult != 1)
            {
                // Any other result becomes an exception, so the flow group is not written and the
                // catch logs the error and redirects.
                throw new Exception();
            }

            AbstractFormGroupController formController = new FormGroupController();
            // formNames stays empty unless a form group is found, valcFormName's Text is not "0",
            // and the form list has items.
            string formNames = "";
            // The form group is looked up from the selected form id, not from dropFormGroup.
            FormGroup formGroup = formController.GetFormGroupsByFormId(uint.Parse(dropFormName.SelectedValue));
            if (formGroup != null && valcFormName.Text !="0" )
            {
                if (dropFormName.Items.Count != 0)
                {
                    formNames = dropFormName.SelectedItem.Text;
                }
            }

            FlowGroupController flowGroupController = new FlowGroupController();
            FlowGroup flowGroup = new FlowGroup();
            flowGroup.Description = txtWorkFlowName.Text.Trim();
            flowGroup.FlowType = uint.Parse(dropFlowType.SelectedValue);
            // GroupName comes from the looked-up form group, while FormGroupId below comes from
            // the dropdown selection.
            flowGroup.GroupName = formGroup.FormGroupName;
            flowGroup.FormNames = formNames;
            flowGroup.FormGroupId = uint.Parse(dropFormGroup.SelectedValue);
            flowGroup.FormId = uint.Parse(dropFormName.SelectedValue);
            // FlowId reuses the hidden field value that was passed to InsertNewFlow.
            flowGroup.FlowId = uint.Parse(hidFormName.Value);

            // The new record is stored with IsDel false.
            flowGroup.IsDel = false;
            flowGroupController.InsertOrUpdateFlowGroup(flowGroup);

            // Response.Redirect is called without ending the response, so no
            // ThreadAbortException reaches the catch below.
            Response.Redirect("FlowGroup.aspx?OP=Add", false);
        }
        catch (Exception ex)
        {
            LogHelper.ExceptionFormat(ex);
            // The full exception text is URL-encoded before it is passed on with the session.
            CommonHelper.RedirectSysException(Server.UrlEncode(ex.ToString()), Session);
        }
    }
}
