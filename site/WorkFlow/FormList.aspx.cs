/*
 * Shows the forms of one form group, identified by the id query value, and lets a user rename or
 * delete that group. On first load it stores the ID in hidFormGroupID, binds the group's forms to
 * a grid whose columns are built in GridViewInit, and looks the group up to decide which controls
 * to show. Preset groups cannot be renamed, and delete is offered only for an existing, non-preset
 * group that has no forms and whose WFRight bit allows it. The postback handlers read the group ID
 * and original name back from the hidden fields and, after acting, reload the parent window at
 * FormGroup.aspx.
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

public class WorkFlow_FormList : System.Web.UI.Page
{
    protected HiddenField hidFormGroupID;
    protected Label lblFormsManagement;
    protected GridView gridviewForm;
    protected Label lblFormNotFound;
    protected Label lblFormGroupName;
    protected TextBox txtFormGroupName;
    protected HiddenField hidFormGroupName;
    protected RequiredFieldValidator valrFormGroupName;
    protected Button btnSave;
    protected Button btnDelete;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            int iLanguage;
            try
            {
                iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblFormsManagement.Text = uiMsg.get(iLanguage,"common.workflow.FormManagement");
            btnDelete.Text = uiMsg.get(iLanguage, "common.button.DeleteGroup");
            lblFormGroupName.Text = uiMsg.get(iLanguage, "common.workflow.FormGroupName");
            btnSave.Text = uiMsg.get(iLanguage,"common.button.ModifyGroupName");
            valrFormGroupName.ErrorMessage = uiMsg.get(iLanguage, "common.message.FormGroupNameNeed");
            // Without an id in the query string there is no group to show, so the else branch
            // reports no data and hides delete.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                hidFormGroupID.Value = Request.QueryString["id"];
                Form form = new Form();
                FormContent formContent = new FormContent();
                form.FormGroupID = hidFormGroupID.Value;
                ProcessFormFind procForm = new ProcessFormFind();
                procForm.Form = form;
                procForm.FormContent = formContent;
                // The lookup is given a Form with only FormGroupID set and an empty FormContent;
                // when it reports forms found, its result set is bound to the grid.
                procForm.Invoke();
                if (procForm.IsFormFound)
                {
                    DataSet ds = procForm.ResultSet;
                    // Columns are added before DataBind so that they exist when the rows are
                    // created.
                    GridViewInit(uiMsg, iLanguage);
                    gridviewForm.DataSource = ds;
                    gridviewForm.DataBind();
                    // A group that still holds forms never offers delete.
                    btnDelete.Visible = false;
                }
                else
                {
                    // With no forms, delete stays visible only for a group that exists and is not
                    // system preset. For example, an empty user-created group keeps the button,
                    // while an empty preset group or an unknown ID loses it.
                    lblFormNotFound.Text = uiMsg.get(iLanguage, "common.message.NoDataFound");
                    FormGroup formGroup = new FormGroup();
                    formGroup.FormGroupID = hidFormGroupID.Value;
                    ProcessFormGroupFind procFormGroupFind = new ProcessFormGroupFind();
                    procFormGroupFind.FormGroup = formGroup;
                    procFormGroupFind.Invoke();
                    if (procFormGroupFind.IsFound)
                    {
                        if (procFormGroupFind.FormGroup.SystemPreset)
                        {
                            btnDelete.Visible = false;
                        }
                    }
                    else
                    {
                        btnDelete.Visible = false;
                    }
                }
                //invisible the form group edit.
                FormGroup fgclick = new FormGroup();
                // The group is looked up again to set up the rename controls. A preset group hides
                // the label, text box and save button. Any other group gets its current name in
                // the text box and in hidFormGroupName, which btnDelete_Click later uses for its
                // log text.
                fgclick.FormGroupID = hidFormGroupID.Value;
                ProcessFormGroupFind procFormGroupClick = new ProcessFormGroupFind();
                procFormGroupClick.FormGroup = fgclick;
                procFormGroupClick.Invoke();
                // If the group is not found, the rename controls stay visible with an empty name.
                if (procFormGroupClick.IsFound)
                {
                    if (procFormGroupClick.FormGroup.SystemPreset)
                    {
                        lblFormGroupName.Visible = false;
                        txtFormGroupName.Visible = false;
                        btnSave.Visible = false;
                    }
                    else
                    {
                        txtFormGroupName.Text = procFormGroupClick.FormGroup.FormGroupName;
                        hidFormGroupName.Value = procFormGroupClick.FormGroup.FormGroupName;
                    }
                }
            }
            else
            {
                lblFormNotFound.Text = uiMsg.get(iLanguage, "common.message.NoDataFound");
                btnDelete.Visible = false;
            }
            // This rights check runs after the branches above and can only hide delete further. If
            // WFRight is absent or 0 the button is hidden; otherwise it stays only when the
            // single-bit mask is set. The same mask controls the new-group button in
            // FormGroup.aspx and is checked again in btnDelete_Click.
            if (Session["WFRight"] == null || int.Parse(Session["WFRight"].ToString()) == 0)
            {
                btnDelete.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    btnDelete.Visible = false;
                }
            }
        }
    }
    /// <summary>
    /// Builds the grid's columns in code. Plain bound fields cover name, version, creator, times
    /// and modifier, and GridViewItemTemplate columns cover status, group name and one action
    /// column. It is called only on first load, and only when forms were found.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg,int lang)
    {
        //add filename
        BoundField bndField1 = new BoundField();
        bndField1.HeaderText = uiMsg.get(lang, "common.workflow.FormNames");
        bndField1.DataField = "FormName";

        //add status
        TemplateField tfFormStatus = new TemplateField();
        tfFormStatus.HeaderText = uiMsg.get(lang, "common.workflow.FormStatus");
        tfFormStatus.ItemTemplate = new GridViewItemTemplate("FormStatus",lang );

        //add fg name
        TemplateField tfFGName = new TemplateField();
        tfFGName.HeaderText = uiMsg.get(lang, "common.workflow.FormGroupNames");
        tfFGName.ItemTemplate = new GridViewItemTemplate("FormGroupName",lang );

        //add current version
        BoundField bndField2 = new BoundField();
        bndField2.HeaderText = uiMsg.get(lang, "common.workflow.CurrentVersion");
        bndField2.DataField = "CurrentVersion";


        //add creator
        BoundField bndField3 = new BoundField();
        bndField3.HeaderText =uiMsg.get(lang, "common.workflow.Creator");
        bndField3.DataField = "CreatorName";

        //add createtime
        BoundField bndField4 = new BoundField();
        bndField4.HeaderText =uiMsg.get(lang, "common.workflow.CreateTime");
        bndField4.DataField = "CreateTime";

        //add lastrevised
        BoundField bndField6 = new BoundField();
        bndField6.HeaderText =uiMsg.get(lang, "common.workflow.LastRevised");
        bndField6.DataField = "ModifierName";

        //add revisedtime
        BoundField bndField7 = new BoundField();
        bndField7.HeaderText =uiMsg.get(lang, "common.workflow.RevisedTime");
        bndField7.DataField = "ModifyTime";

        //add image
        TemplateField tfAction = new TemplateField();
        tfAction.HeaderText = uiMsg.get(lang, "common.label.Action");
        tfAction.ItemTemplate = new GridViewItemTemplate("ActionImage",lang );

        TemplateField tfAction2 = new TemplateField();
        tfAction2.HeaderText =uiMsg.get(lang, "common.label.Action");
        tfAction2.ItemTemplate = new GridViewItemTemplate("ActionImage2", lang);


        // Columns appear in the order they are appended: name, status, group, version, creator,
        // create time, last modifier and modify time.
        gridviewForm.Columns.Add(bndField1);
        gridviewForm.Columns.Add(tfFormStatus);
        gridviewForm.Columns.Add(tfFGName);
        gridviewForm.Columns.Add(bndField2);
        gridviewForm.Columns.Add(bndField3);
        gridviewForm.Columns.Add(bndField4);
        gridviewForm.Columns.Add(bndField6);
        gridviewForm.Columns.Add(bndField7);
        // If WFRight is absent or 0, no action column is added. Otherwise one bit picks the
        // template: bit clear gives "ActionImage2" and bit set gives "ActionImage", both under the
        // same translated header.
        if (Session["WFRight"] != null)
        {
            if (int.Parse(Session["WFRight"].ToString()) == 0 )
            {
                return;
            }
            else
            {
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    gridviewForm.Columns.Add(tfAction2);
                }
                else
                {
                    gridviewForm.Columns.Add(tfAction);
                }
            }
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Repeats the WFRight check from Page_Load on the postback, returning without any change
        // when the value is absent or the bit is clear.
        if (Session["WFRight"] == null || (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
        {
            return;
        }
        if (!string.IsNullOrEmpty(hidFormGroupID.Value))
        {
            FenlaNor.Common.FormGroup formGroup = new FenlaNor.Common.FormGroup();
            formGroup.FormGroupID = hidFormGroupID.Value;
            FenlaNor.Common.FormGroup fgCheck = new FenlaNor.Common.FormGroup();
            fgCheck.FormGroupID = hidFormGroupID.Value;
            ProcessFormGroupFind procFormGroupCheck = new ProcessFormGroupFind();
            procFormGroupCheck.FormGroup = fgCheck;
            procFormGroupCheck.Invoke();
            // The preset and form-count checks from Page_Load are repeated here against current
            // data. An unknown or preset group, or one that now contains forms, returns before
            // removal and before the parent reload.
            if (!procFormGroupCheck.IsFound || procFormGroupCheck.FormGroup.SystemPreset)
            {
                return;
            }
            Form formCheck = new Form();
            formCheck.FormGroupID = hidFormGroupID.Value;
            ProcessFormFind procFormCheck = new ProcessFormFind();
            procFormCheck.Form = formCheck;
            procFormCheck.FormContent = new FormContent();
            procFormCheck.Invoke();
            if (procFormCheck.IsFormFound)
            {
                return;
            }
            // The removal receives formGroup, which carries only the ID; fgCheck was used only for
            // the lookup above.
            ProcessFormGroupRemove procFormGroupRemove = new ProcessFormGroupRemove();
            procFormGroupRemove.FormGroup = formGroup;
            // Any exception from the removal or the logging is caught and discarded, and the
            // parent reload below still runs.
            try
            {
                procFormGroupRemove.Invoke();
                //add log
                SystemLogManager SysLog = SystemLogManager.getInstance();
                SysLog.AddLog("FORMGROUP_ACTION", "User " + Session["oaUserCode"].ToString() + " delete form group :" + StringProcessor.getSubStr(hidFormGroupName.Value, 50) + ".", Session["oaUserID"].ToString());

            }
            catch
            {
            }
            // Reloading the parent window rebuilds the whole group navigation page, so its list
            // reflects the current groups.
            Response.Write("<script language='javascript'>parent.location.href='FormGroup.aspx'</script>");
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid is false when the required-name validator finds the box empty, and then nothing
        // is changed.
        if (IsValid)
        {
            if (!string.IsNullOrEmpty(hidFormGroupID.Value))
            {
                FenlaNor.Common.FormGroup formGroup = new FenlaNor.Common.FormGroup();
                formGroup.FormGroupID = hidFormGroupID.Value;
                // The modify call gets the group ID from the hidden field and the name typed into
                // the text box.
                formGroup.FormGroupName = txtFormGroupName.Text;
                ProcessFormGroupModify procFormGroupModify = new ProcessFormGroupModify();
                procFormGroupModify.FormGroup = formGroup;
                procFormGroupModify.Invoke();
                // The parent reload rebuilds FormGroup.aspx, so its list shows the group under the
                // new name.
                Response.Write("<script language='javascript'>parent.location.href='FormGroup.aspx'</script>");
            }
        }
    }
}
