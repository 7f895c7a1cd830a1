/*
 * Edits one workflow definition chosen by the id query value and moves it between the Draft and
 * Final states. Page_Load fills the form from the stored record and keeps the ID, name, creator,
 * status, form and group in hidden fields for the postback handlers. It hides or disables controls
 * by status, by whether any work uses the workflow, and by rights bits read from
 * Session["WFRight"]. Save and delete reload the stored record and stop when it is missing or
 * Final. Finalizing reloads it to run FlowRuleCheck over the workflow's step XML, which uses
 * CountersignStepAdd to walk each countersign branch, and redirects to an error page on the first
 * failed rule.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.IO;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public partial class WorkFlow_WorkFlowEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLanguageID;
            // short.Parse throws on a missing or non-numeric session value, and the catch then
            // uses zh_CN.
            try
            {
                intLanguageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguageID = (int)EnumManager.Language.zh_CN;
            }

            //载入页面语言信息
            UIMessageManager objLanguageManager = UIMessageManager.getInstance();

            // These four hidden fields send the localized delete confirmation title, warning and
            // button captions to the browser. btnDeleteTrue is rendered but hidden by inline
            // style.
            hidTitle.Value = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_DELETECONFIRMATION);
            hidMessage.Value = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_MESSAGE_DELETEWARNING);
            hidYes.Value = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_OK);
            hidNo.Value = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_CANCEL);


            lblEditWorkFlowInfo.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_EDITWORKFLOWINFO);
            lblWorkFlowName.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_WORKFLOWNAME) + objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_COLON);
            valrWorkFlowName.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_MESSAGE_WORKFLOWNAMENEED);
            lblWorkFlowGroup.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_WORKFLOWGROUP) + objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_COLON);
            lblFlowType.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FLOWTYPE) + objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_COLON);
            lblFormGroup.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FORMGROUP);
            lblFormName.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FORMNAME);
            lblFlowStatus.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FLOWSTATUS);
            valcFormName.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_MESSAGE_FORMNEEDSELECT);
            btnSave.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_SAVE);
            btnSaveAsFinal.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_SAVEASFINAL);
            btnRestoreToDraft.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_RESTORETODRAFT);
            btnReturn.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_RETURN);
            btnDelete.Value = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_BUTTON_DELETE);
            btnDeleteTrue.Attributes.Add("style", "display:none");
            lblUsageCount.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_USAGECOUNT) + objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_COLON);
            btnWorkFlowDesigner.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_WORKFLOWDESIGNER);

            dropFormGroup.Attributes["OnChange"] = "initDropFormName()";
            dropFormName.Attributes["OnChange"] = "SetFormName()";

            //查询
            ProcessWorkFlowFind objProcess = new ProcessWorkFlowFind();
            FenlaNor.Common.WorkFlow objWorkFlow = new FenlaNor.Common.WorkFlow();
            objWorkFlow.WorkFlowID = Request.QueryString["id"];
            objProcess.WorkFlow = objWorkFlow;
            objProcess.Invoke();
            // When no workflow matches the id, the form and lists stay empty and only the rights
            // block at the end runs.
            if (objProcess.IsWorkFlowFound == true)
            {
                hidWorkFlowID.Value = objProcess.WorkFlow.WorkFlowID;
                // The designer opens on the client through the page script WorkFlowDesign, which
                // receives the workflow ID and the language number.
                btnWorkFlowDesigner.OnClientClick = "WorkFlowDesign('" + hidWorkFlowID.Value + "','" + intLanguageID.ToString() + "')";
                txtWorkFlowName.Text = objProcess.WorkFlow.WorkFlowName;
                hidWorkFlowName.Value = objProcess.WorkFlow.WorkFlowName;
                hidCreator.Value = objProcess.WorkFlow.Creator;
                hidCreateTime.Value = objProcess.WorkFlow.CreateTime.ToString();
                hidFlowStatus.Value = objProcess.WorkFlow.WorkFlowStatus.ToString();
                // hidFormName starts as the bare FormID, without the ',FormGroupID' suffix that
                // hidden-list values carry. The save handlers accept both forms.
                hidFormName.Value = objProcess.WorkFlow.FormID;
                hidWorkFlowGroupID.Value = objProcess.WorkFlow.WorkFlowGroupID;//用于返回按钮跳转准备数据
                // A Draft workflow hides the restore button. A Final workflow becomes read-only:
                // the save buttons and delete are hidden and the inputs locked. Any other status
                // leaves the controls as they are. Later checks only hide controls and never show
                // them again, so the rights bits cannot undo what status decided here.
                if (objProcess.WorkFlow.WorkFlowStatus == (int)EnumManager.WorkFlowStatus.Draft)
                {
                    btnRestoreToDraft.Visible = false;
                    lblFlowStatusValue.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_DRAFT);
                }
                else if (objProcess.WorkFlow.WorkFlowStatus == (int)EnumManager.WorkFlowStatus.Final)
                {
                    btnSaveAsFinal.Visible = false;
                    btnSave.Visible = false;
                    lblFlowStatusValue.Text = objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FINAL);
                    btnDelete.Attributes.Add("style", "display:none");
                    dropFlowType.Enabled = false;
                    dropWorkFlowGroup.Enabled = false;
                    dropFormName.Enabled = false;
                    dropFormGroup.Enabled = false;
                    txtWorkFlowName.Attributes.Add("readonly", "true");
                    txtWorkFlowName.CssClass = "txtwl txtreadonly";
                }

                //初始化WorkFlowGroup下拉菜单
                ProcessWorkFlowGroupFindAll objProcessWorkFlowGroupFindAll = new ProcessWorkFlowGroupFindAll();
                objProcessWorkFlowGroupFindAll.Invoke();
                DataSet objDataSetWorkFlowGroup = objProcessWorkFlowGroupFindAll.ResultSet;
                ListItem obiWorkFlow;
                if (objDataSetWorkFlowGroup.Tables[0].Rows.Count != 0)
                {
                    foreach (DataRow objDataRow in objDataSetWorkFlowGroup.Tables[0].Rows)
                    {
                        // The SystemPreset row appears as the localized Ungrouped entry, and the
                        // row whose ID equals the workflow's group ID is preselected.
                        if (bool.Parse(objDataRow["SystemPreset"].ToString()))
                        {
                            obiWorkFlow = new ListItem(objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_UNGROUPED), objDataRow["WorkFlowGroupID"].ToString());
                        }
                        else
                        {
                            obiWorkFlow = new ListItem(objDataRow["WorkFlowGroupName"].ToString(), objDataRow["WorkFlowGroupID"].ToString());
                        }

                        if (objDataRow["WorkFlowGroupID"].ToString() == objProcess.WorkFlow.WorkFlowGroupID)
                        {
                            obiWorkFlow.Selected = true;
                        }
                        dropWorkFlowGroup.Items.Add(obiWorkFlow);
                    }
                }

                //初始化FlowType下拉菜单
                obiWorkFlow = new ListItem(objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FIXEDFLOW), ((int)EnumManager.WorkFlowType.FixedFlow).ToString());
                if (objProcess.WorkFlow.WorkFlowType == (int)EnumManager.WorkFlowType.FixedFlow)
                {
                    obiWorkFlow.Selected = true;
                }
                dropFlowType.Items.Add(obiWorkFlow);

                obiWorkFlow = new ListItem(objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_FREEFLOW), ((int)EnumManager.WorkFlowType.FreeFlow).ToString());
                if (objProcess.WorkFlow.WorkFlowType == (int)EnumManager.WorkFlowType.FreeFlow)
                {
                    obiWorkFlow.Selected = true;
                }
                dropFlowType.Items.Add(obiWorkFlow);

                //初始化FormGroup下拉菜单
                ProcessFormGroupFindAll objProcessFormGroupFindAll = new ProcessFormGroupFindAll();
                objProcessFormGroupFindAll.Invoke();
                objDataSetWorkFlowGroup = objProcessFormGroupFindAll.ResultSet;
                ListItem obiFormGroup;
                if (objDataSetWorkFlowGroup.Tables[0].Rows.Count != 0)
                {
                    foreach (DataRow objDataRow in objDataSetWorkFlowGroup.Tables[0].Rows)
                    {
                        if (bool.Parse(objDataRow["SystemPreset"].ToString()))
                        {
                            obiFormGroup = new ListItem(objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_WORKFLOW_UNGROUPED), objDataRow["FormGroupID"].ToString());
                        }
                        else
                        {
                            obiFormGroup = new ListItem(objDataRow["FormGroupName"].ToString(), objDataRow["FormGroupID"].ToString());
                        }

                        // The form group to preselect comes from objProcess.FormGroupID, set by
                        // the workflow lookup, not from the workflow object itself.
                        if (objDataRow["FormGroupID"].ToString() == objProcess.FormGroupID)
                        {
                            obiFormGroup.Selected = true;
                        }
                        dropFormGroup.Items.Add(obiFormGroup);
                    }
                }

                //初始化FormName下拉菜单
                hidFormID.Value = objProcess.WorkFlow.FormID;

                // booSelected becomes true once the workflow's own form appears among the Final
                // forms listed below.
                bool booSelected = false;

                FenlaNor.Common.Form objForm = new FenlaNor.Common.Form();
                FenlaNor.Common.FormContent objFormContent = new FenlaNor.Common.FormContent();
                ProcessFormFind objProcessForm;
                DataSet objDataSetForm;
                // Only Final forms are searched for the hidden list. Each entry's value is
                // 'FormID,FormGroupID', and the list starts with a placeholder whose value is 0.
                objForm.FormStatus = (int)EnumManager.FormStatus.Final;

                //初始化FormName隐藏下拉菜单
                objProcessForm = new ProcessFormFind();
                objProcessForm.Form = objForm;
                objProcessForm.FormContent = objFormContent;
                objProcessForm.Invoke();
                objDataSetForm = objProcessForm.ResultSet;
                dropFormNameHid.Items.Add(new ListItem("---" + objLanguageManager.get(intLanguageID, EnumApp.LanguageKeyConstants.COMMON_LABEL_PLEASESELECT) + "---", "0"));

                if (objProcessForm.IsFormFound == true)
                {
                    foreach (DataRow objDataRowForm in objDataSetForm.Tables[0].Rows)
                    {
                        dropFormNameHid.Items.Add(new ListItem(objDataRowForm["FormName"].ToString(), objDataRowForm["FormID"].ToString() + "," + objDataRowForm["FormGroupID"].ToString()));
                        if (objDataRowForm["FormID"].ToString() == hidFormID.Value)
                        {
                            booSelected = true;
                        }
                    }
                }

                //判断WorkFlow对应的Form是否为Final,如不是则加隐藏载入
                if (booSelected == false)
                {
                    FenlaNor.Common.Form objFormFinal = new FenlaNor.Common.Form();
                    objFormFinal.FormID = hidFormID.Value;
                    FenlaNor.Common.FormContent objFormContentFinal = new FenlaNor.Common.FormContent();
                    ProcessFormFind objProcessFormFind = new ProcessFormFind();
                    objProcessFormFind.Form = objFormFinal;
                    objProcessFormFind.FormContent = objFormContentFinal;
                    objProcessFormFind.Invoke();
                    if (objProcessFormFind.IsFormFound)
                    {
                        dropFormNameHid.Items.Add(new ListItem(objFormFinal.FormName, objFormFinal.FormID + "," + objFormFinal.FormGroupID));
                    }
                }

                //判断WorkFlow对应的Work
                Work objWork = new Work();
                objWork.WorkFlowID = objWorkFlow.WorkFlowID;
                ProcessWorksFind objProcessWorksFind = new ProcessWorksFind();
                objProcessWorksFind.Work = objWork;
                objProcessWorksFind.Invoke();

                // Any work created from this workflow counts as a use. The row count is shown and
                // delete is hidden, matching btnDelete_Click, which refuses to remove a workflow
                // that is in use.
                if (objProcessWorksFind.IsFound)
                {
                    lblUsageCountValue.Text = objProcessWorksFind.ResultSet.Tables[0].Rows.Count.ToString();
                    btnDelete.Attributes.Add("style", "display:none");
                }
                else
                {
                    lblUsageCountValue.Text = "0";
                }
            }

            //初始化按钮
            if (Session["WFRight"] == null || int.Parse(Session["WFRight"].ToString()) == 0)
            {
                btnSave.Visible = false;
                btnSaveAsFinal.Visible = false;
                btnRestoreToDraft.Visible = false;
                btnDelete.Attributes.Add("style", "display:none"); return;
            }
            else
            {
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0) { btnSave.Visible = false; }
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0) { btnRestoreToDraft.Visible = false; btnSaveAsFinal.Visible = false; }
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0) { btnDelete.Attributes.Add("style", "display:none"); }
            }
        }
    }
    /// <summary>
    /// 处理返回按钮点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Returns to the workflow tree list for the group ID saved in hidWorkFlowGroupID by
        // Page_Load.
        Response.Redirect("WorkFlowList.aspx?id=" + hidWorkFlowGroupID.Value + "&type=" + ((int)EnumApp.TreeType.WorkFlow).ToString());
    }
    protected void btnWorkFlowDesigner_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// 处理修改按钮点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The stored record is reloaded so that a workflow deleted or made Final after the page
        // was loaded is not overwritten. In either case the click does nothing.
        if (IsValid == true)
        {
            FenlaNor.Common.WorkFlow objWorkFlow = new FenlaNor.Common.WorkFlow();
            objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
            ProcessWorkFlowFind objProcessWorkFlowFind = new ProcessWorkFlowFind();
            objProcessWorkFlowFind.WorkFlow = objWorkFlow;
            objProcessWorkFlowFind.Invoke();
            if (!objProcessWorkFlowFind.IsWorkFlowFound || objProcessWorkFlowFind.WorkFlow.WorkFlowStatus == (int)EnumManager.WorkFlowStatus.Final)
            {
                return;
            }
            // Status, creator and create time are copied from the stored record, so this save
            // changes only the name, group, type, form and modifier fields.
            FenlaNor.Common.WorkFlow objStoredWorkFlow = objProcessWorkFlowFind.WorkFlow;
            int intStoredStatus = objStoredWorkFlow.WorkFlowStatus;
            string strStoredCreator = objStoredWorkFlow.Creator;
            DateTime dtStoredCreateTime = objStoredWorkFlow.CreateTime;
            objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
            objWorkFlow.WorkFlowName = txtWorkFlowName.Text.Trim();
            objWorkFlow.WorkFlowGroupID = dropWorkFlowGroup.SelectedValue;
            objWorkFlow.WorkFlowType = int.Parse(dropFlowType.SelectedValue);
            // hidFormName holds either a bare FormID, as set in Page_Load, or 'FormID,FormGroupID'
            // from the hidden list. For example, 'F7,G2' gives 'F7', while 'F7' alone is used as
            // is.
            if (hidFormName.Value.IndexOf(',') < 0)
            {
                objWorkFlow.FormID = hidFormName.Value;
            }
            else
            {
                objWorkFlow.FormID = hidFormName.Value.Substring(0, hidFormName.Value.IndexOf(','));
            }
            objWorkFlow.WorkFlowStatus = intStoredStatus;
            objWorkFlow.Creator = strStoredCreator;
            objWorkFlow.CreateTime = dtStoredCreateTime;
            objWorkFlow.Modifier = Session["oaUserID"].ToString();
            objWorkFlow.ModifyTime = System.DateTime.Now;
            ProcessWorkFlowModify objProcess = new ProcessWorkFlowModify();
            objProcess.WorkFlow = objWorkFlow;
            objProcess.Invoke();
            Response.Redirect("WorkFlowList.aspx?id=" + hidWorkFlowGroupID.Value + "&type=" + ((int)EnumApp.TreeType.WorkFlow).ToString());
        }
    }
    /// <summary>
    /// 处理保存为终值按钮点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSaveAsFinal_Click(object sender, EventArgs e)
    {
        // The record is reloaded so its stored WorkFlowContent can be validated. If the record is
        // missing, the click ends without a change.
        if (IsValid == true)
        {
            FenlaNor.Common.WorkFlow objWorkFlow = new FenlaNor.Common.WorkFlow();
            objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
            ProcessWorkFlowFind objProcessWorkFlowFind = new ProcessWorkFlowFind();
            objProcessWorkFlowFind.WorkFlow = objWorkFlow;
            objProcessWorkFlowFind.Invoke();
            if (objProcessWorkFlowFind.IsWorkFlowFound)
            {
                // Each negative result of FlowRuleCheck maps to one ProcessError code in the
                // redirect to the error page, with the workflow ID passed as pid. Only a result of
                // 0 reaches the status change below.
                int intError = FlowRuleCheck(objProcessWorkFlowFind.WorkFlow.WorkFlowContent);
                if (intError == -1)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.NSTEP).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -2)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.NOWEND).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -3)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.WRONGCHILD).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -4)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.WRONGPARENT).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -5)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.CTYPEERROR1).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -6)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.CTYPEERROR2).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -7)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.CTYPEERROR3).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
                if (intError == -8)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)EnumManager.ProcessError.CTYPEERROR4).ToString() + "&pid=" + hidWorkFlowID.Value); return;
                }
            }
            else
            {
                return;
            }
            // The status change sends Final together with the edited name, group, type and form,
            // so pending edits are stored in the same step. The redirect reloads this page, which
            // then shows the read-only Final layout.
            ProcessWorkFlowModifyStatus objProcess = new ProcessWorkFlowModifyStatus();
            objWorkFlow = new FenlaNor.Common.WorkFlow();
            objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
            objWorkFlow.WorkFlowStatus = (int)EnumManager.WorkFlowStatus.Final;
            objWorkFlow.WorkFlowName = txtWorkFlowName.Text.Trim();
            objWorkFlow.WorkFlowGroupID = dropWorkFlowGroup.SelectedValue;
            objWorkFlow.WorkFlowType = int.Parse(dropFlowType.SelectedValue);
            if (hidFormName.Value.IndexOf(',') < 0)
            {
                objWorkFlow.FormID = hidFormName.Value;
            }
            else
            {
                objWorkFlow.FormID = hidFormName.Value.Substring(0, hidFormName.Value.IndexOf(','));
            }
            objWorkFlow.Modifier = Session["oaUserID"].ToString();
            objWorkFlow.ModifyTime = System.DateTime.Now;
            objProcess.WorkFlow = objWorkFlow;
            objProcess.Invoke();
            Response.Redirect("WorkFlowEdit.aspx?id=" + hidWorkFlowID.Value);
        }
    }
    /// <summary>
    /// 处理恢复草稿按钮点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnRestoreToDraft_Click(object sender, EventArgs e)
    {
        // Only the ID, the Draft status and the modifier fields are set on the object passed to
        // ProcessWorkFlowModifyStatus. The redirect then reloads the page in its editable Draft
        // layout.
        if (IsValid == true)
        {
            FenlaNor.Common.WorkFlow objWorkFlow = new FenlaNor.Common.WorkFlow();
            objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
            objWorkFlow.WorkFlowStatus = (int)EnumManager.WorkFlowStatus.Draft;
            objWorkFlow.Modifier = Session["oaUserID"].ToString();
            objWorkFlow.ModifyTime = System.DateTime.Now;
            ProcessWorkFlowModifyStatus objProcess = new ProcessWorkFlowModifyStatus();
            objProcess.WorkFlow = objWorkFlow;
            objProcess.Invoke();
            Response.Redirect("WorkFlowEdit.aspx?id=" + hidWorkFlowID.Value);
        }
    }
    /// <summary>
    /// 工作流规则检查
    /// </summary>
    /// <param name="strFlow"></param>
    /// <returns></returns>
    private int FlowRuleCheck(string strFlow)
    {
        // Returns 0 when the step XML passes every rule; otherwise it returns the code of the
        // first rule that fails. The codes are: -1 no StartStep, -2 no EndStep, -3 an
        // IntermediateStep with an empty ChildStep, -4 one with an empty ParentStep, -5 to -7
        // unequal countersign start and end counts, and -8 a countersign branch that does not
        // close. Fragment conformance lets the content hold several top-level elements.
        XmlReaderSettings objXmlReaderSettings = new XmlReaderSettings();
        objXmlReaderSettings.ConformanceLevel = ConformanceLevel.Fragment;
        objXmlReaderSettings.IgnoreWhitespace = true;
        objXmlReaderSettings.IgnoreComments = true;
        XmlReader objXmlReader = XmlReader.Create(new StringReader(strFlow), objXmlReaderSettings);
        ObservableCollection<SimpleStep> ocFlow = new ObservableCollection<SimpleStep>();
        SimpleStep ssStep;
        // Only StepPanel elements are read. Each one becomes a SimpleStep keyed by its xName
        // attribute, and every other node is skipped.
        while (objXmlReader.Read())
        {
            if (objXmlReader.NodeType == XmlNodeType.Element && objXmlReader.LocalName == "StepPanel")
            {
                ssStep = new SimpleStep();
                ssStep.StepID = objXmlReader.GetAttribute("xName");
                ssStep.ChildID = objXmlReader.GetAttribute("ChildStep");
                ssStep.ParentID = objXmlReader.GetAttribute("ParentStep");
                ssStep.StepType = objXmlReader.GetAttribute("StepType");
                ssStep.CountersignType = objXmlReader.GetAttribute("CountersignType");
                ocFlow.Add(ssStep);
            }
        }

        //检查可以启动的步骤不能为0
        int intNumber = ocFlow.Where(n => n.StepType == "StartStep").Count();
        if (intNumber 
         == 0)
        {
            return -1;
        }

        //检查可以结束的步骤不能为0
        intNumber = ocFlow.Where(n => n.StepType == "EndStep").Count();
        if (intNumber == 0)
        {
            return -2;
        }

        //检查不可结束的步骤ChildID数量不能为0
        intNumber = ocFlow.Where(n => n.StepType == "IntermediateStep" && n.ChildID == "").Count();
        if (intNumber != 0)
        {
            return -3;
        }

        //检查不可启动的步骤ParentID数量不能为0
        intNumber = ocFlow.Where(n => n.StepType == "IntermediateStep" && n.ParentID == "").Count();
        if (intNumber != 0)
        {
            return -4;
        }

        //检查会签，除了会签开始和结束意外，不允许有其他意外
        int intStartNumber = ocFlow.Where(n => n.CountersignType == "StartStep").Count();
        int intEndNumber = ocFlow.Where(n => n.CountersignType == "EndStep").Count();
        if (intStartNumber == 0 && intEndNumber > 0)
        {
            return -5;
        }
        if (intStartNumber > 0 && intEndNumber == 0)
        {
            return -6;
        }
        if (intStartNumber != intEndNumber)
        {
            return -7;
        }

        //会签小树的判断
        foreach (SimpleStep n in ocFlow.Where(n => n.CountersignType == "StartStep"))
        {
            ObservableCollection<SimpleStep> tinyTree = new ObservableCollection<SimpleStep>();
            CountersignStepAdd(tinyTree, ocFlow, n);
            intStartNumber = tinyTree.Where(n1 => n1.CountersignType == "StartStep").Count();
            intEndNumber = tinyTree.Where(n1 => n1.CountersignType == "EndStep").Count();
            if (intStartNumber != intEndNumber || intEndNumber == 0) { return -8; }
        }

        return 0;
    }
    /// <summary>
    /// 会签步骤的加入
    /// </summary>
    /// <param name="tinyTree"></param>
    /// <param name="ocFlow"></param>
    /// <param name="n"></param>
    private void CountersignStepAdd(ObservableCollection<SimpleStep> tinyTree, ObservableCollection<SimpleStep> ocFlow, SimpleStep n)
    {
        // Depth-first walk from step n that adds a copy of each step at most once. The StepID
        // check stops revisits, so loops in the child links terminate. The walk stops after adding
        // a step that ends either a countersign or the flow.
        int intNumber = tinyTree.Where(y => y.StepID == n.StepID).Select(y => n).Count();
        if (intNumber == 0)
        {
            SimpleStep simpleStep = new SimpleStep();
            simpleStep.StepID = n.StepID;
            simpleStep.ChildID = n.ChildID;
            simpleStep.CountersignType = n.CountersignType;
            tinyTree.Add(simpleStep);
            if (n.CountersignType == "EndStep" || n.StepType == "EndStep")
            {
                return;
            }//如果是END也跳出
            // ChildStep is a run of bracketed entries such as '[S2,a][S3,b]'. Splitting on ']'
            // gives '[S2,a', '[S3,b' and an empty last piece, which is skipped, and Substring(1,
            // IndexOf(',') - 1) takes 'S2'. Child IDs with no matching step are ignored.
            string[] strChild = n.ChildID.Split(']');
            for (int i = 0; i < strChild.Length; i++)
            {
                if (strChild[i] != string.Empty)
                {
                    string strChildID = strChild[i].Substring(1, strChild[i].IndexOf(',') - 1);
                    SimpleStep n1 = ocFlow.Where(n2 => n2.StepID == strChildID).FirstOrDefault();
                    if (n1 != null)
                    {
                        CountersignStepAdd(tinyTree, ocFlow, n1);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 处理删除按钮点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The delete bit is checked again on the server because the button is only hidden by
        // style. Without that bit, or without any rights value, the click does nothing.
        if (Session["WFRight"] == null || (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
        {
            return;
        }
        FenlaNor.Common.WorkFlow objWorkFlowCheck = new FenlaNor.Common.WorkFlow();
        objWorkFlowCheck.WorkFlowID = hidWorkFlowID.Value;
        ProcessWorkFlowFind objProcessWorkFlowFind = new ProcessWorkFlowFind();
        objProcessWorkFlowFind.WorkFlow = objWorkFlowCheck;
        objProcessWorkFlowFind.Invoke();
        // Deletion also stops when the workflow is missing, Final, or used by any work, which are
        // the same conditions under which Page_Load hides the button.
        if (!objProcessWorkFlowFind.IsWorkFlowFound || objProcessWorkFlowFind.WorkFlow.WorkFlowStatus == (int)EnumManager.WorkFlowStatus.Final)
        {
            return;
        }
        Work objWork = new Work();
        objWork.WorkFlowID = hidWorkFlowID.Value;
        ProcessWorksFind objProcessWorksFind = new ProcessWorksFind();
        objProcessWorksFind.Work = objWork;
        objProcessWorksFind.Invoke();
        if (objProcessWorksFind.IsFound)
        {
            return;
        }

        FenlaNor.Common.WorkFlow objWorkFlow = new FenlaNor.Common.WorkFlow();
        objWorkFlow.WorkFlowID = hidWorkFlowID.Value;
        ProcessWorkFlowRemove objProcess = new ProcessWorkFlowRemove();
        objProcess.WorkFlow = objWorkFlow;
        objProcess.Invoke();

        //记录事件日志
        SystemLogManager objSystemLogManager = SystemLogManager.getInstance();
        // The log entry names the workflow from hidWorkFlowName, passed with the MaxLogLength
        // limit to StringProcessor.getSubStr, along with the user code and ID from the session.
        objSystemLogManager.AddLog(
            EnumManager.EventType.WORKFLOW_ACTION,
            "User " + Session["oaUserCode"].ToString() + " delete workflow :" + StringProcessor.getSubStr(hidWorkFlowName.Value, (int)EnumManager.UndefinedData.MaxLogLength) + ".",
            Session["oaUserID"].ToString());

        Response.Redirect("WorkFlowList.aspx?id=" + hidWorkFlowGroupID.Value + "&type=" + ((int)EnumApp.TreeType.WorkFlow).ToString());
    }
}
