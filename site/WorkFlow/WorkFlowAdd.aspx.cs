/*
 * Creates a new workflow definition. On the first request Page_Load localizes the labels and fills
 * the workflow group, flow type and form group lists. It also fills a hidden list of every
 * released form, whose values pair each form ID with its group ID. The visible form dropdowns call
 * the page scripts initDropFormName and SetFormName on change. btnSave_Click then builds the
 * workflow from the posted values, stores it in the Editing status, writes a system log entry and
 * returns to the workflow list for the chosen group.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;

public partial class WorkFlow_WorkFlowAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            // A missing or non-numeric session language makes the parse throw, and the catch falls
            // back to Simplified Chinese.
            try
            {
                currentLanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = (int)CurrentLanguage.ChineseSimplified;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblAddWorkFlow.Text = uiMsg.get(currentLanguage, "common.workflow.NewWorkFlow");
            lblWorkFlowName.Text = uiMsg.get(currentLanguage, "common.workflow.WorkFlowName") + uiMsg.get(currentLanguage, "common.label.Colon");
            valrWorkFlowName.Text = uiMsg.get(currentLanguage, "common.message.WorkFlowNameNeed");
            lblWorkFlowGroup.Text = uiMsg.get(currentLanguage, "common.workflow.WorkFlowGroup") + uiMsg.get(currentLanguage, "common.label.Colon");
            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");
            lblFlowType.Text = uiMsg.get(currentLanguage, "common.workflow.FlowType") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblFormGroup.Text = uiMsg.get(currentLanguage, "common.workflow.FormGroup");
            lblFormName.Text = uiMsg.get(currentLanguage, "common.workflow.FormName");
            valcFormName.Text = uiMsg.get(currentLanguage, "common.message.FormNeedSelect");

            dropFormGroup.Attributes["OnChange"] = "initDropFormName()";
            dropFormName.Attributes["OnChange"] = "SetFormName()";
            
            ProcessWorkFlowGroupFindAll pWkFlwGrpFindAll = new ProcessWorkFlowGroupFindAll();
            pWkFlwGrpFindAll.Invoke();
            DataSet dsGrpAll = pWkFlwGrpFindAll.ResultSet;
            if (dsGrpAll.Tables[0].Rows.Count != 0)
            {
                // A row flagged SystemPreset is shown under the localized Ungrouped label; other
                // groups show their stored name. In both cases the item value is the group ID.
                foreach (DataRow dr in dsGrpAll.Tables[0].Rows)
                {
                    if (Boolean.Parse(dr["SystemPreset"].ToString()))
                        dropWorkFlowGroup.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.workflow.Ungrouped"), dr["WorkFlowGroupID"].ToString()));
                    else
                        dropWorkFlowGroup.Items.Add(new ListItem(dr["WorkFlowGroupName"].ToString(), dr["WorkFlowGroupID"].ToString()));
                }
            }


            // The item values are the numeric WorkFlowType values as strings, which btnSave_Click
            // turns back into numbers with Int32.Parse.
            dropFlowType.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.workflow.FixedFlow"), ((int)WorkFlowType.Defined).ToString()));
            dropFlowType.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.workflow.FreeFlow"), ((int)WorkFlowType.Free).ToString()));


            ProcessFormGroupFindAll pFmGrpFindAll = new ProcessFormGroupFindAll();
            pFmGrpFindAll.Invoke();
            dsGrpAll = pFmGrpFindAll.ResultSet;
            if (dsGrpAll.Tables[0].Rows.Count != 0)
            {                
                foreach (DataRow dr in dsGrpAll.Tables[0].Rows)
                {
                    if (Boolean.Parse(dr["SystemPreset"].ToString()))
                        dropFormGroup.Items.Add(new ListItem(uiMsg.get(currentLanguage, "common.workflow.Ungrouped"), dr["FormGroupID"].ToString()));
                    else
                        dropFormGroup.Items.Add(new ListItem(dr["FormGroupName"].ToString(), dr["FormGroupID"].ToString()));

                }
            }

            // Only FormStatus is set on the search object, so the lookup is narrowed to released
            // forms; an empty FormContent is passed along with it.
            Form tWhereForm = new Form();
            FormContent tWhereContent = new FormContent();
            tWhereForm.FormStatus = (short)FormStatus.Released;
            ProcessFormFind pFormFind = new ProcessFormFind();
            pFormFind.Form = tWhereForm;
            pFormFind.FormContent = tWhereContent;
            pFormFind.Invoke();

            dsGrpAll = pFormFind.ResultSet;
            // The placeholder with value 0 is added first, even when no form is found. Each form's
            // value is 'FormID,FormGroupID', for example 'F7,G2', so one value carries both IDs.
            dropFormNameHid.Items.Add(new ListItem("---" + uiMsg.get(currentLanguage, "common.label.PleaseSelect") + "---", "0"));
            if (pFormFind.IsFormFound)
            {                
                foreach (DataRow dr in dsGrpAll.Tables[0].Rows)
                {
                    dropFormNameHid.Items.Add(new ListItem(dr["FormName"].ToString(),dr["FormID"].ToString()+","+ dr["FormGroupID"].ToString()));
                }
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Nothing is stored unless every validator on the page passed, including the required name
        // and the form selection.
        if (IsValid)
        {           
            WorkFlow wkFlw = new WorkFlow();
            wkFlw.WorkFlowID = Guid.NewGuid().ToString();
            wkFlw.WorkFlowName = txtWorkFlowName.Text.Trim();
            wkFlw.WorkFlowGroupID = dropWorkFlowGroup.SelectedValue;
            wkFlw.WorkFlowType = Int32.Parse(dropFlowType.SelectedValue);
            // hidFormName must hold text with a comma, such as 'F7,G2', and the part before the
            // first comma, 'F7', becomes the FormID. With no comma, IndexOf returns -1 and
            // Substring throws.
            wkFlw.FormID = hidFormName.Value.Substring(0, hidFormName.Value.IndexOf(','));
            wkFlw.WorkFlowStatus = (short)WorkFlowStatus.Editing;
            wkFlw.Creator = Session["oaUserID"].ToString();
            wkFlw.CreateTime = System.DateTime.Now;
            wkFlw.Modifier = Session["oaUserID"].ToString();
            wkFlw.ModifyTime = System.DateTime.Now;

            ProcessWorkFlowModify pWkFlwModify = new ProcessWorkFlowModify();
            pWkFlwModify.WorkFlow = wkFlw;
            pWkFlwModify.Invoke();

            // The log message passes the trimmed name and a limit of 50 to
            // StringProcessor.getSubStr, along with the user code and ID from the session. The
            // redirect carries the chosen group ID and the MyList list type.
            SystemLogManager sysLog = SystemLogManager.getInstance();
            sysLog.AddLog(SystemLogList.WORKFLOW_ACTION, "User " + Session["oaUserCode"].ToString() + " create workflow :" + StringProcessor.getSubStr(txtWorkFlowName.Text.Trim(), 50) + ".", Session["oaUserID"].ToString());
            Response.Redirect("WorkFlowList.aspx?id=" + wkFlw.WorkFlowGroupID + "&type="+(int)WorkFlowListType.MyList);
        }
    } 
}
