/*
 * Lets a user create a new form. On first load it translates the labels and fills the group
 * drop-down from every form group. On save it builds a Form and its first FormContent record,
 * stores both through ProcessFormModify, writes a log entry and redirects to the form list of the
 * chosen group. The drop-down values are group IDs, so the selected value becomes the new form's
 * FormGroupID directly.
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

public class WorkFlow_FormAdd : System.Web.UI.Page
{
    protected Label lblAddForm;
    protected Label lblFormName;
    protected TextBox txtFormName;
    protected RequiredFieldValidator valrFormName;
    protected Label lblFormGroup;
    protected DropDownList dropFormGroup;
    protected Button btnSave;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels and drop-down items are filled only on the first request and are not rebuilt on
        // postback.
        if (!IsPostBack)
        {
            int iLanguage;
            try
            {
                // A missing session value throws on ToString, and a non-numeric or out-of-range
                // value throws in short.Parse; in either case the catch falls back to language 3.
                iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblAddForm.Text = uiMsg.get(iLanguage, "common.workflow.AddForm");
            lblFormName.Text = uiMsg.get(iLanguage, "common.workflow.FormName");
            lblFormGroup.Text = uiMsg.get(iLanguage, "common.workflow.FormGroup");
            valrFormName.Text = uiMsg.get(iLanguage,"common.message.FormNameNeed");
            btnSave.Text = uiMsg.get(iLanguage, "common.button.Save");

            ProcessFormGroupFindAll procFormGroupAll = new ProcessFormGroupFindAll();
            procFormGroupAll.Invoke();
            DataSet ds = procFormGroupAll.ResultSet;
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The system-preset group is listed under the translated "Ungrouped" text
                    // instead of its stored name, but every item uses the group ID as its value.
                    if (bool.Parse(dr["SystemPreset"].ToString()))//default create
                    {
                        ListItem list = new ListItem(uiMsg.get(iLanguage, "common.workflow.Ungrouped"), dr["FormGroupID"].ToString());
                        dropFormGroup.Items.Add(list);
                    }
                    else
                    {
                        ListItem list = new ListItem(dr["FormGroupName"].ToString(), dr["FormGroupID"].ToString());
                        dropFormGroup.Items.Add(list);
                    }
                    
                }
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid is false when the required-name validator finds the text box empty, and then
        // nothing is saved.
        if (IsValid)
        {
            Form form = new Form();
            FormContent formContent = new FormContent();
            // The form and its content each get their own new GUID. The content is tied back to
            // the form through FormID, and both start at version 1, so this content row matches
            // the form's current version.
            form.FormID = Guid.NewGuid().ToString();
            form.FormName = txtFormName.Text;
            form.FormGroupID = dropFormGroup.SelectedValue;
            form.CurrentVersion = 1;
            form.FormStatus = 1;
            form.WorkFlow = false;
            formContent.FormContentID = Guid.NewGuid().ToString();
            formContent.FormID = form.FormID;
            formContent.FormVersion = 1;
            formContent.Creator = Session["oaUserID"].ToString();
            // Creator and modifier are the same session user at creation, and both timestamps come
            // from the local clock.
            formContent.CreateTime = System.DateTime.Now;
            formContent.Modifier = Session["oaUserID"].ToString();
            formContent.ModifyTime = System.DateTime.Now;

            ProcessFormModify procForm = new ProcessFormModify();
            procForm.Form=form; 
            procForm.FormContent=formContent;
            procForm.Invoke();

            //add log
            SystemLogManager SysLog = SystemLogManager.getInstance();
            // The log entry names the user code and the typed form name, passed through
            // StringProcessor.getSubStr with 50.
            SysLog.AddLog("FROM_ACTION", "User " + Session["oaUserCode"].ToString() + " create form :" + StringProcessor.getSubStr(txtFormName.Text, 50) + ".", Session["oaUserID"].ToString());


            // After saving, the list opens on the group the form was just added to.
            Response.Redirect("FormList.aspx?id=" + form.FormGroupID);
        }
    }
}
