/*
 * Renders one workflow work item and handles its actions. On the first load it localizes labels,
 * shows the step-progress grid, and reads the work's StepPanel XML to decide which routing buttons
 * and pickers the session user may use. On every request with a workflowid it rebuilds the form's
 * controls from the form XAML, so that click handlers can find them again. StepPanel attributes
 * are parsed by getLarkStepFromContent into LarkStep objects; the current step's FormControls
 * become ControlAccessList, which SetControlReadonly consults while the form is built. Each built
 * input is recorded in ControlList and mirrored into hidControlList as id,type pairs, which
 * btnGetFormContent turns back into an XML snapshot for the save, submit, return and close
 * handlers. Those handlers require IsStepResponsible, except when saving a brand-new work, and end
 * by writing a script that reloads the parent window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using System.Text;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using System.Data.SqlTypes;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Configuration;
using AjaxControlToolkit;

public partial class WorkFlow_WorkEdit : System.Web.UI.Page
{
    /// <summary>
    /// Per-field access entries of the step being shown, taken from that step's FormControls in
    /// Page_Load before initWorkForm builds the form. SetControlReadonly looks controls up here by
    /// ID. In type-1 workflows, a control with no entry is made read-only, and so is every control
    /// while the list is still empty. It is filled only on the first load, not on postbacks.
    /// </summary>
    public List<LControl> ControlAccessList = new List<LControl>();

    /// <summary>
    /// Inputs created for the current form, each with the type code that btnGetFormContent and
    /// initWorkForm switch on: 1 drop-down, 2 text or date box, 5 check box, 6 radio button.
    /// btnGetFormContent replaces it with the list parsed from hidControlList.
    /// </summary>
    public List<LControl> ControlList;

    public bool isInCharge;
    /// <summary>
    /// Name display mode from the user's valid setting; it is passed to Functions.GetComplexName
    /// and DropEndUserInitByDepartment wherever responsible names are listed.
    /// </summary>
    public bool bNameMode;
    /// <summary>
    /// Reads the user's name mode on every request. On the first load only, it sets up labels, the
    /// progress grid and routing controls; then, on every request, it rebuilds the dynamic form.
    /// Query-string shapes: id (with optional stepid) opens an existing work, workflowid alone
    /// starts a new one, and neither hides saving and shows an error. Session["oaUserID"] must be
    /// set, because ToString is called on it here and in most handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // ControlList has no initializer, so it must be created before initWorkForm runs at the
        // end of this method; otherwise the first initFormContent_* call would add to a null list.
        ControlList = new List<LControl>();
        ProcessSettingFind pSetting = new ProcessSettingFind();
        pSetting.Setting = new Setting();
        pSetting.Setting.EndUserID = Session["oaUserID"].ToString();
        pSetting.GetValidSetting();
        bNameMode = pSetting.Setting.NameMode;

        if (!Page.IsPostBack)
        {
            int iLang;
            try
            {
                // A missing session value throws on ToString, and a non-numeric or out-of-range
                // value throws in short.Parse; both fall back to 3 in the catch. The same fallback
                // is repeated in each SelectedIndexChanged handler.
                iLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // hidTitle, hidMessage, hidYes and hidNo carry to the browser the localized strings
            // stored under the delete confirmation keys.
            hidTitle.Value = uiMsg.get(iLang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(iLang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(iLang, "common.button.OK");
            hidNo.Value = uiMsg.get(iLang, "common.button.Cancel");
            btnSave.Text = uiMsg.get(iLang, "common.button.Save");
            btnSubmitNextStep.Text = uiMsg.get(iLang, "common.button.SubmitNextStep");
            btnReturnPreviousStep.Text = uiMsg.get(iLang, "common.button.ReturnPreviousStep");
            btnCloseWork.Text = uiMsg.get(iLang, "common.button.CloseWork");
            lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");
            btnDelete.Value = uiMsg.get(iLang, "common.button.Delete");
            // btnDeleteTrue is hidden with an inline style rather than Visible=false, so it is
            // still rendered into the page.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            divNodata.Visible = false;
            lblStep.Text = uiMsg.get(iLang, "common.workflow.Step") + uiMsg.get(iLang, "common.label.Colon");
            lblStep0.Text = uiMsg.get(iLang, "common.workflow.Step") + uiMsg.get(iLang, "common.label.Colon");
            lblResponsible.Text = uiMsg.get(iLang, "common.affair.Responsible") + uiMsg.get(iLang, "common.label.Colon");
            valxNext.ErrorMessage = uiMsg.get(iLang, "common.message.NextStepNeed");
            valxSubmit.ErrorMessage = uiMsg.get(iLang, "common.message.NextStepNeed");
            lblTitle.Text = uiMsg.get(iLang, "common.message.ModifiedForm");
            // lblTitle is only made visible by initWorkForm, when a new work's form has FormStatus
            // 1.
            lblTitle.Visible = false;
            btnSubmit.Text = uiMsg.get(iLang, "common.button.Submit");
            lblDepartment.Text = uiMsg.get(iLang, "common.administration.Department") + uiMsg.get(iLang, "common.label.Colon");

            // Runs on about 9 of every 100 first loads: rand.Next(0,100) returns 0 to 99, and only
            // 91 to 99 pass. It then fetches every end user and counts those with EndUserStatus 1.
            // At 25 or more the request is redirected to the error page with id 32 and nothing
            // below runs.
            Random rand = new Random();
            int rvalue = rand.Next(0, 100);
            if (rvalue > 90)
            {
                ProcessEndUserFindAll pEndUser = new ProcessEndUserFindAll();
                pEndUser.Invoke();
                int iLoginCount = 0;
                if (pEndUser.IsEndUserFound)
                {
                    foreach (DataRow dr in pEndUser.ResultSet.Tables[0].Rows)
                    {
                        if (int.Parse(dr["EndUserStatus"].ToString()) == 1)
                            iLoginCount++;
                    }
                }
                if (iLoginCount >= 25)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + 32.ToString());
                    return;
                }

            }


            // An id means an existing work. The progress grid is bound from its WorkStep rows. The
            // routing controls depend on stepid and on whether the session user is that step's
            // Responsible.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                WorkStep pWorkStep = new WorkStep();
                pWorkStep.WorkID = Request.QueryString["id"];
                ProcessWorkStepsFind WorkStepFind = new ProcessWorkStepsFind();
                WorkStepFind.WorkStep = pWorkStep;
                WorkStepFind.Invoke();
                if (WorkStepFind.IsFound)
                {
                    lblWorkflowProgress.Text = uiMsg.get(iLang, "common.workflow.WorkFlowProgress");
                    divNodata.Visible = false;
                    // GridViewInit must run before DataBind because it creates the columns;
                    // DataKeyNames makes WorkStepID the key of each row.
                    GridViewInit(uiMsg, iLang);
                    gridviewWorkStep.DataSource = WorkStepFind.ResultSet;

                    gridviewWorkStep.DataKeyNames = new string[] { "WorkStepID" };
                    gridviewWorkStep.DataBind();
                }
                else
                {
                    // DataBind without a data source leaves the grid empty while divNodata shows
                    // the no-data message.
                    gridviewWorkStep.DataBind();
                    divNodata.Visible = true;
                }

                Work pWork = new Work();
                pWork.WorkID = Request.QueryString["id"];
                ProcessWorkFind processWorkFind = new ProcessWorkFind();
                processWorkFind.Work = pWork;
                processWorkFind.Invoke();
                if (processWorkFind.IsFound)
                {
                    // txtWorkFLowType keeps the workflow type as text for later requests;
                    // initFormContent_* and btnSave_Click read it back with int.Parse. Type 1
                    // routes through the StepPanel graph; type 2 routes through the department and
                    // responsible pickers.
                    txtWorkFLowType.Text = processWorkFind.Work.WorkFLowType.ToString();
                    lblDocumentNo.Text = uiMsg.get(iLang, "common.administrative.DocumentNo") + uiMsg.get(iLang, "common.label.Colon");
                    lblSponsor.Text = uiMsg.get(iLang, "common.workflow.Sponsor") + uiMsg.get(iLang, "common.label.Colon");
                    lblDocumentNoValue.Text = processWorkFind.Work.WorkNo;
                    lblSponsorValue.Text = processWorkFind.Work.Creator;
                }

                // Stays 0 unless the session user is the step's Responsible. A value of 4 later
                // disables most actions.
                int StepStatus = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["stepid"]))
                {
                    string stepID = Request.QueryString["stepid"];
                    if (processWorkFind.IsFound)
                    {
                        // Fragment conformance lets the XML have several top-level elements. The
                        // same settings are repeated wherever StepPanel or form XML is read.
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.ConformanceLevel = ConformanceLevel.Fragment;
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;
                        // This reader is scanned for following steps below only when the
                        // responsible type-1 path has not replaced it.
                        XmlReader reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                        pWorkStep = new WorkStep();
                        pWorkStep.WorkID = Request.QueryString["id"];
                        pWorkStep.StepID = stepID;
                        // Loads the WorkStep row for this work and stepid; its Responsible decides
                        // whether the user gets any action controls.
                        ProcessWorkStepFind pFind = new ProcessWorkStepFind();
                        pFind.WorkStep = pWorkStep;
                        pFind.Invoke();
                        if (pFind.IsFound)
                        {
                            // Users who are not the step's Responsible get a view-only page, with
                            // both groups of routing controls hidden.
                            if (pFind.WorkStep.Responsible != Session["oaUserID"].ToString())
                            {
                                hidControls();
                                hidControls2();
                            }
                                //切换工作安排时隐藏按钮区域
                            else
                            {
                                StepStatus = pFind.WorkStep.StepStatus;
                                // Type 1: the type-2 controls are hidden, and the StepPanel for
                                // stepid is looked up to set access rights, next-step controls and
                                // countersign flags.
                                if (int.Parse(txtWorkFLowType.Text) == 1)
                                {
                                    hidControls2();
                                    // startStep has no previous step, so the return button and
                                    // previous-step picker are hidden.
                                    if (pFind.WorkStep.StepID == "startStep")
                                    {
                                        btnReturnPreviousStep.Visible = false;
                                        dropStep0.Visible = false;
                                        lblStep0.Visible = false;
                                    }
                                    // A fresh reader starts at the top of the XML. After the break
                                    // below it is left just past the current StepPanel, and the
                                    // following-steps scan continues from there. That scan
                                    // therefore considers only StepPanel elements that come after
                                    // the current one in the document.
                                    reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                                    LarkStep currentlarkstep = new LarkStep();
                                    while (reader.Read())
                                    {
                                        if (reader.LocalName == "StepPanel")
                                        {
                                            // getLarkStepFromContent reads the attributes of the
                                            // element under the reader without moving it.
                                            currentlarkstep = getLarkStepFromContent(reader);
                                            if (currentlarkstep.StepID == stepID)
                                            {//通过工作安排得到的控件域
                                                if (currentlarkstep.StepID == stepID)
                                                {
                                                    // Set before initWorkForm runs at the end of
                                                    // Page_Load, so SetControlReadonly sees this step's
                                                    // rights while the form is built.
                                                    ControlAccessList = currentlarkstep.FormControls;
                                                    // A step with no children is the last one: next-step
                                                    // controls are hidden and only closing is offered.
                                                    // Any other step hides the close button instead.
                                                    if (currentlarkstep.ChildStep.Count == 0)
                                                    {
                                                        btnSubmitNextStep.Visible = false;
                                                        lblStep.Visible = false;
                                                        dropStep.Visible = false;
                                                        lblResponsible.Visible = false;
                                                        dropResponsible.Visible = false;
                                                    }
                                                    else
                                                        btnCloseWork.Visible = false;
                                                    // A step that has parents hides the delete button,
                                                    // so only a step without parents offers delete here.
                                                    if (currentlarkstep.ParentStep.Count > 0)
                                                        btnDelete.Attributes.Add("style", "display:none");
                                                }

                                                // Called before the break so that
                                                // hidCountersignStart and hidCountersignEnd hold
                                                // values when they are parsed further down.
                                                CountersignCheck(currentlarkstep, uiMsg, iLang);
                                                break;
                                            }
                                        }

                                    }

                                }
                                else if (int.Parse(txtWorkFLowType.Text) == 2)
                                {
                                    // Type 2: the type-1 routing controls are hidden and the close
                                    // button is shown. Delete is hidden when the step is
                                    // startStep.
                                    hidControls();
                                    if (pFind.WorkStep.StepID == "startStep")
                                        btnDelete.Attributes.Add("style", "display:none");
                                    btnCloseWork.Visible = true;
                                }
                            }
                        }
                        else
                        {
                            // No WorkStep row exists for this stepid, so every action control is
                            // hidden.
                            hidControls();
                            hidControls2();
                        }
                        // Collects the steps whose ParentStep includes stepid into dropStep as
                        // candidate next steps, with StepMemo as text and the step ID as value.
                        if (int.Parse(txtWorkFLowType.Text) == 1)
                        {
                            //查询后续步骤
                            while (reader.Read())
                            {
                                if (reader.LocalName == "StepPanel")
                                {
                                    LarkStep lstep = getLarkStepFromContent(reader);
                                    foreach (string strChild in lstep.ParentStep)
                                    {
                                        if (strChild == stepID)
                                        {
                                            dropStep.Items.Add(new ListItem(lstep.StepMemo, lstep.StepID));
                                        }
                                    }
                                }
                            }

                            // A DropDownList with items and no explicit selection reports the
                            // first item's value. So this branch runs whenever at least one next
                            // step was found, and fills dropResponsible for that first step.
                            if (!String.IsNullOrEmpty(dropStep.SelectedValue))
                            {
                                reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                                while (reader.Read())
                                {
                                    LarkStep lstep = new LarkStep();
                                    if (reader.LocalName == "StepPanel")
                                    {
                                        lstep = getLarkStepFromContent(reader);
                                        if (lstep.StepID == dropStep.SelectedValue)
                                        {
                                            // MergerEndUser returns the distinct users drawn from
                                            // the step's direct users, workgroups and roles. Names
                                            // are formatted with the user's name mode.
                                            List<EndUser> lEndUser = MergerEndUser(lstep);
                                            foreach (EndUser u in lEndUser)
                                            {
                                                dropResponsible.Items.Add(new ListItem(Functions.GetComplexName(u.EndUserName, u.ForeignName, bNameMode), u.EndUserID));
                                            }

                                            //会签
                                            if (bool.Parse(hidCountersignStart.Value))
                                            {
                                                int i = StepStatusCheck(Request.QueryString["id"], dropStep.SelectedValue);
                                                if (i == 1 || i == 2)
                                                {
                                                    btnSubmitNextStep.Enabled = false;
                                                    btnSave.Enabled = false;
                                                    btnReturnPreviousStep.Enabled = false;
                                                    dropStep0.Enabled = false;
                                                }
                                                foreach (ListItem li in dropStep.Items)
                                                {
                                                    i = StepStatusCheck(Request.QueryString["id"], li.Value);
                                                    if (i == 1 || i == 2)
                                                    {
                                                        btnSave.Enabled = false;
                                                        btnReturnPreviousStep.Enabled = false;
                                                        dropStep0.Enabled = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            // Finds the previous steps: every StepPanel that lists stepid among
                            // its children and has a WorkStep row in this work is added to
                            // dropStep0. iCFlag counts these matches and iCFlag1 counts those
                            // whose row is at status 2.
                            WorkStep pFindWorkFlow = new WorkStep();
                            pFindWorkFlow.WorkID = Request.QueryString["id"];
                            ProcessWorkStepsFind processWorkStepsFind = new ProcessWorkStepsFind();
                            processWorkStepsFind.WorkStep = pFindWorkFlow;
                            processWorkStepsFind.Invoke();
                            if (processWorkStepsFind.IsFound)
                            {
                                // A fresh reader is needed because the earlier ones may already be
                                // past the StepPanel elements.
                                reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                                int iCFlag = 0;
                                int iCFlag1 = 0;
                                while (reader.Read())
                                {
                                    if (reader.LocalName == "StepPanel")
                                    {
                                        LarkStep lstep = getLarkStepFromContent(reader);
                                        foreach (string strChild in lstep.ChildStep)
                                        {
                                            if (strChild == stepID)
                                            {
                                                // All WorkStep rows are compared, so a step with
                                                // more than one row adds one item and one count per
                                                // row.
                                                foreach (DataRow row in processWorkStepsFind.ResultSet.Tables[0].Rows)
                                                {
                                                    if (row["StepID"].ToString() == lstep.StepID)
                                                    {
                                                        iCFlag++;
                                                        dropStep0.Items.Add(new ListItem(lstep.StepMemo, lstep.StepID));
                                                        if (int.Parse(row["StepStatus"].ToString()) == 2)
                                                        {
                                                            iCFlag1++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //会签
                                if (bool.Parse(hidCountersignEnd.Value))
                                {
                                    if (iCFlag1 < iCFlag)
                                    {
                                        btnSubmitNextStep.Enabled = false;
                                        btnSave.Enabled = false;
                                        dropStep.Enabled = false;
                                        dropResponsible.Enabled = false;
                                    }
                                }
                            }
                        }
                        else if (int.Parse(txtWorkFLowType.Text) == 2)
                        {
                            // Type 2: the department list is filled, then dropResponsible2 gets
                            // the users of the department selected by default.
                            // dropDepartment_SelectedIndexChanged refills it when the department
                            // changes.
                            Functions.DropDepartmentInit(dropDepartment);
                            Functions.DropEndUserInitByDepartment(dropResponsible2, dropDepartment.SelectedValue, 1, bNameMode);
                        }
                        // For a step at status 4, every action except returning is disabled.
                        // Returning is disabled too when the preselected previous step has status
                        // 1 or 4. StepStatusCheck yields 0 when no row is found, which leaves
                        // returning enabled.
                        if (StepStatus == 4)
                        {//已挂起
                            btnSave.Enabled = false;
                            btnSubmitNextStep.Enabled = false;
                            dropStep.Enabled = false;
                            dropResponsible.Enabled = false;
                            btnCloseWork.Enabled = false;
                            int iCheck = StepStatusCheck(Request.QueryString["id"], dropStep0.SelectedValue);
                            if (iCheck == 1 || iCheck == 4)
                            {
                                btnReturnPreviousStep.Enabled = false;
                            }
                        }

                    }
                    else
                    {
                        hidControls();
                        hidControls2();
                    }
                }
                else
                {
                    hidControls();
                    hidControls2();
                }
            }
            else
            {
                // No id: a new work is being started from workflowid. All routing controls are
                // hidden and only saving is offered. This requires that the workflow exists, that
                // it has a StepPanel of StepType StartStep, and that the session user is one of
                // that step's users.
                hidControls();
                hidControls2();
                btnSave.Visible = true;
                if (!string.IsNullOrEmpty(Request.QueryString["workflowid"]))
                {
                    // Kept in a hidden field because btnSave_Click reads it on the postback that
                    // creates the work.
                    hidWorkFlowID.Value = Request.QueryString["workflowid"];
                    WorkFlow workFlow = new WorkFlow();
                    workFlow.WorkFlowID = hidWorkFlowID.Value;
                    ProcessWorkFlowFind pProcessWorkFlowFind = new ProcessWorkFlowFind();
                    pProcessWorkFlowFind.WorkFlow = workFlow;
                    pProcessWorkFlowFind.Invoke();
                    if (pProcessWorkFlowFind.IsWorkFlowFound)
                    {
                        txtWorkFLowType.Text = pProcessWorkFlowFind.WorkFlow.WorkFlowType.ToString();
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.ConformanceLevel = ConformanceLevel.Fragment;
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;
                        XmlReader reader = XmlReader.Create(new StringReader(pProcessWorkFlowFind.WorkFlow.WorkFlowContent), settings);
                        LarkStep startStep = new LarkStep();
                        // Stops at the first StartStep. If there is none, startStep holds the last
                        // StepPanel read, or an empty LarkStep, and the StepType test below
                        // rejects it.
                        while (reader.Read())
                        {
                            if (reader.LocalName == "StepPanel")
                            {
                                startStep = getLarkStepFromContent(reader);
                                if (startStep.StepType == "StartStep")
                                {

                                    break;
                                }
                            }
                        }
                        if (startStep.StepType == "StartStep")
                        {
                            List<EndUser> lEndUser = MergerEndUser(startStep);
                            // Counts merged users whose ID equals the session user's. Zero means
                            // the user is not allowed to start this workflow, so saving is hidden
                            // and an error shown.
                            int iLength = (from n in lEndUser where n.EndUserID == Session["oaUserID"].ToString() select n).Count();
                            if (iLength <= 0)
                            {
                                btnSave.Visible = false;
                                lblErrorMessage.Text = uiMsg.get(iLang, "common.message.InitiateWorkflowFail");
                            }
                            // The start step's access rights decide which fields are editable
                            // while the new work is filled in.
                            ControlAccessList = startStep.FormControls;
                            //开始步骤存在会签
                            CountersignCheck(startStep, uiMsg, iLang);
                        }
                        else
                        {
                            btnSave.Visible = false;
                            lblErrorMessage.Text = uiMsg.get(iLang, "common.message.InitiateWorkflowFail");
                        }
                    }
                    else
                    {
                        btnSave.Visible = false;
                        lblErrorMessage.Text = uiMsg.get(iLang, "common.message.NoSpecifiedWorkflow");
                    }

                }
                else
                {
                    btnSave.Visible = false;
                    lblErrorMessage.Text = uiMsg.get(iLang, "common.message.NoSpecifiedWorkflow");
                }
            }
        }
        // hidControlList comes back from the browser on postbacks, so it is emptied before
        // initWorkForm appends the id,type pairs of this request's controls; otherwise pairs would
        // pile up. Rebuilding the form on every request is what lets btnGetFormContent find the
        // controls in click handlers, which run after Page_Load.
        hidControlList.Value = "";
        initWorkForm();
    }

    /// <summary>
    /// Sets the countersign flags from the step's CountersignType. StartStep turns on
    /// hidCountersignStart and EndStep turns on hidCountersignEnd. Any other value, including null,
    /// turns both off and leaves lblCountersignMessage untouched. Both fields receive true or
    /// false, which the bool.Parse calls on later postbacks rely on.
    /// </summary>
    protected void CountersignCheck(LarkStep larkstep, UIMessageManager uiMsg, int lang)
    {
        if (larkstep.CountersignType == "StartStep")
        {
            lblCountersignMessage.Text = uiMsg.get(lang, "common.message.CountersignedBeginMessage") + "<br/>";
            hidCountersignStart.Value = "true";
            hidCountersignEnd.Value = "false";
        }
        else if (larkstep.CountersignType == "EndStep")
        {
            lblCountersignMessage.Text = uiMsg.get(lang, "common.message.CountersignedEndMessage") + "<br/>";
            hidCountersignStart.Value = "false";
            hidCountersignEnd.Value = "true";
        }
        else
        {
            hidCountersignStart.Value = "false";
            hidCountersignEnd.Value = "false";
        }
    }

    /// <summary>
    /// Returns the StepStatus of the WorkStep row for the given work and step, or 0 when no row is
    /// found. None of the callers' status tests matches 0, so a missing step never disables
    /// anything. Each call is one lookup, and the dropStep loops call it once per item.
    /// </summary>
    protected int StepStatusCheck(string workid, string stepid)
    {
        WorkStep ws = new WorkStep();
        ws.WorkID = workid;
        ws.StepID = stepid;
        ProcessWorkStepFind wsc = new ProcessWorkStepFind();
        wsc.WorkStep = ws;
        wsc.Invoke();
        if (wsc.IsFound)
        {
            return wsc.WorkStep.StepStatus;
        }
        else
            return 0;
    }


    /// <summary>
    /// Hides the type-1 routing controls. btnDelete is set through Value and hidden through an
    /// inline style rather than Visible, so it is still rendered.
    /// </summary>
    protected void hidControls()
    {
        btnSave.Visible = false;
        btnDelete.Attributes.Add("style", "display:none");
        btnCloseWork.Visible = false;
        btnSubmitNextStep.Visible = false;
        btnReturnPreviousStep.Visible = false;
        lblStep.Visible = false;
        lblStep0.Visible = false;
        lblResponsible.Visible = false;
        dropResponsible.Visible = false;
        dropStep.Visible = false;
        dropStep0.Visible = false;
    }

    /// <summary>
    /// Hides the type-2 controls: the submit button with its department and responsible pickers.
    /// </summary>
    protected void hidControls2()
    {
        btnSubmit.Visible = false;
        lblDepartment.Visible = false;
        dropDepartment.Visible = false;
        lblResponsible2.Visible = false;
        dropResponsible2.Visible = false;
    }

    protected List<LControl> GetControlAccessRight(LarkStep larkstep)
    {
        List<LControl> lcs = new List<LControl>();
        return lcs;
    }

    /// <summary>
    /// Builds the step's candidate responsibles from three sources in order: direct user IDs, then
    /// workgroup members, then role members. An ID already in the list is skipped, so the first
    /// source that names a user wins. Direct IDs are looked up one by one and dropped when empty or
    /// not found. Workgroup and role rows are copied straight from their result sets. Example:
    /// direct [u1], a workgroup with u1 and u2, and a role with u2 and u3 give u1, u2, u3.
    /// </summary>
    protected List<EndUser> MergerEndUser(LarkStep larkstep)
    {
        List<EndUser> lEndUser = new List<EndUser>();
        foreach (string strid in larkstep.EndUserList)
        {
            //合并多个Responsible
            int i = (from n in lEndUser where n.EndUserID == strid select n).Count();
            if (i == 0 && !string.IsNullOrEmpty(strid))
            {
                EndUser eu = new EndUser();
                eu.EndUserID = strid;
                ProcessEndUserFind endUserFind = new ProcessEndUserFind();
                endUserFind.EndUser = eu;
                endUserFind.Invoke();
                if (endUserFind.IsFound)
                {
                    lEndUser.Add(endUserFind.EndUser);
                }
            }
        }
        //工作组角色处理
        foreach (string strWorkgroup in larkstep.WorkgroupList)
        {
            WorkgroupMember wm = new WorkgroupMember();
            wm.WorkgroupID = strWorkgroup;
            ProcessWorkgroupMemberFind wf = new ProcessWorkgroupMemberFind();
            wf.WorkgroupMember = wm;
            wf.Invoke();
            if (wf.IsWorkgroupMemberFound)
            {
                foreach (DataRow row in wf.ResultSet.Tables[0].Rows)
                {
                    int i = (from n in lEndUser where n.EndUserID == row["EndUserID"].ToString() select n).Count();
                    if (i == 0)
                    {
                        EndUser eu = new EndUser();
                        eu.EndUserID = row["EndUserID"].ToString();
                        eu.EndUserName = row["EndUserName"].ToString();
                        eu.ForeignName = row["ForeignName"].ToString();
                        lEndUser.Add(eu);
                    }
                }
            }
        }
        //角色处理
        foreach (string strRole in larkstep.RoleList)
        {
            RoleMember rm = new RoleMember();
            rm.RoleID = strRole;
            ProcessRoleMembersFind rf = new ProcessRoleMembersFind();
            rf.RoleMember = rm;
            rf.Invoke();
            if (rf.IsFound)
            {
                foreach (DataRow row in rf.ResultSet.Tables[0].Rows)
                {
                    int i = (from n in lEndUser where n.EndUserID == row["EndUserID"].ToString() select n).Count();
                    if (i == 0)
                    {
                        EndUser eu = new EndUser();
                        eu.EndUserID = row["EndUserID"].ToString();
                        eu.EndUserName = row["EndUserName"].ToString();
                        eu.ForeignName = row["ForeignName"].ToString();
                        lEndUser.Add(eu);
                    }
                }
            }
        }
        return lEndUser;
    }

    /// <summary>
    /// Turns the StepPanel under the reader into a LarkStep by reading its attributes only; the
    /// reader does not move. Each list attribute is a run of bracketed entries split on ']'. For
    /// example, "[s1,a][s2,b]" yields "[s1,a", "[s2,b" and a final empty piece, which is skipped.
    /// Every attribute split here must be present, since GetAttribute gives null for a missing one
    /// and Split on null throws.
    /// </summary>
    protected LarkStep getLarkStepFromContent(XmlReader reader)
    {
        LarkStep lstep = new LarkStep();
        lstep.StepID = reader.GetAttribute("xName");
        lstep.StepMemo = reader.GetAttribute("StepMemo");
        lstep.StepType = reader.GetAttribute("StepType");
        lstep.CountersignType = reader.GetAttribute("CountersignType");
        lstep.StepNo = 0;
        // Parent and child IDs are the text between the leading '[' and the first comma: in
        // "[s1,a" the comma is at 3, so Substring(1, 2) gives "s1". An entry without a comma makes
        // IndexOf return -1, and Substring then throws.
        string[] arrayParent = reader.GetAttribute("ParentStep").Split(']');
        for (int i = 0; i < arrayParent.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrayParent[i]))
                lstep.ParentStep.Add(arrayParent[i].Substring(1, arrayParent[i].IndexOf(',') - 1));
        }
        string[] arrayChild = reader.GetAttribute("ChildStep").Split(']');
        for (int i = 0; i < arrayChild.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrayChild[i]))
            {
                lstep.ChildStep.Add(arrayChild[i].Substring(1, arrayChild[i].IndexOf(',') - 1));
            }
        }

        // For users the second comma field is kept: "[x,u7" gives "u7". Entries without a comma
        // are skipped.
        string[] arrayendUser = reader.GetAttribute("EndUserList").Split(']');
        for (int i = 0; i < arrayendUser.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrayendUser[i]))
            {
                string[] endUser = arrayendUser[i].Split(',');
                if (endUser.Length > 1)
                    lstep.EndUserList.Add(endUser[1]);
            }
        }
        // For workgroups and roles the first field minus its leading '[' is kept: "[g1,n" gives
        // "g1". Split returns at least one element, so the Length test always passes.
        string[] arraryWorkgroup = reader.GetAttribute("WorkgroupList").Split(']');
        for (int i = 0; i < arraryWorkgroup.Length; i++)
        {
            if (!String.IsNullOrEmpty(arraryWorkgroup[i]))
            {
                string[] strworkgroup = arraryWorkgroup[i].Split(',');
                if (strworkgroup.Length > 0)
                    lstep.WorkgroupList.Add(strworkgroup[0].Substring(1));
            }
        }
        string[] arrayRole = reader.GetAttribute("RoleList").Split(']');
        for (int i = 0; i < arrayRole.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrayRole[i]))
            {
                string[] strRole = arrayRole[i].Split(',');
                if (strRole.Length > 0)
                    lstep.RoleList.Add(strRole[0].Substring(1));
            }
        }
        // Form-control entries need at least four comma fields. The first field, minus '[', is the
        // control ID. The second-to-last and last fields go to LControl, the last parsed as a
        // boolean, so "[tb1,x,y,True" gives tb1, "y" and true. A last field other than true or
        // false, in any case, makes bool.Parse throw.
        string[] arrayFormControl = reader.GetAttribute("FormControls").Split(']');
        for (int i = 0; i < arrayFormControl.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrayFormControl[i]))
            {
                string[] strFormControl = arrayFormControl[i].Split(',');
                if (strFormControl.Length > 3)
                {
                    LControl lControl = new LControl(strFormControl[0].Substring(1)
                        , strFormControl[strFormControl.Length - 2]
                        , bool.Parse(strFormControl[strFormControl.Length - 1]));
                    lstep.FormControls.Add(lControl);
                }
            }
        }
        return lstep;
    }



    /// <summary>
    /// Refills dropResponsible2 with the users of the newly chosen department. The progress grid is
    /// then rebuilt and rebound here, because Page_Load builds and binds it only on the first load.
    /// </summary>
    protected void dropDepartment_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.DropEndUserInitByDepartment(dropResponsible2, dropDepartment.SelectedValue, 1, bNameMode);

        int iLang;
        try
        {
            iLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            WorkStep pWorkStep = new WorkStep();
            pWorkStep.WorkID = Request.QueryString["id"];
            ProcessWorkStepsFind WorkStepFind = new ProcessWorkStepsFind();
            WorkStepFind.WorkStep = pWorkStep;
            WorkStepFind.Invoke();
            if (WorkStepFind.IsFound)
            {
                lblWorkflowProgress.Text = uiMsg.get(iLang, "common.workflow.WorkFlowProgress");
                divNodata.Visible = false;
                GridViewInit(uiMsg, iLang);
                gridviewWorkStep.DataSource = WorkStepFind.ResultSet;
                gridviewWorkStep.DataKeyNames = new string[] { "WorkStepID" };
                gridviewWorkStep.DataBind();
            }
            else
            {
                gridviewWorkStep.DataBind();
                divNodata.Visible = true;
            }
        }
    }

    /// <summary>
    /// Re-evaluates the return button for the newly chosen previous step. With countersign end on,
    /// returning is enabled unless that step has status 1 or 4. Separately, when the current step
    /// is at status 4, returning is disabled if the chosen step has status 1 or 4; this second
    /// check only ever disables. The grid is rebuilt as in the other postback handlers.
    /// </summary>
    protected void dropStep0_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropStep0.SelectedValue) && bool.Parse(hidCountersignEnd.Value))//会签
        {
            int i = StepStatusCheck(Request.QueryString["id"], dropStep0.SelectedValue);
            if (i == 1 || i == 4)
            {
                btnReturnPreviousStep.Enabled = false;
            }
            else btnReturnPreviousStep.Enabled = true;
        }
        if (!string.IsNullOrEmpty(Request.QueryString["stepid"]) && !string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            int i = StepStatusCheck(Request.QueryString["id"], Request.QueryString["stepid"]);
            if (i == 4)
            {
                i = StepStatusCheck(Request.QueryString["id"], dropStep0.SelectedValue);
                if (i == 1 || i == 4)
                {
                    btnReturnPreviousStep.Enabled = false;
                }
            }
        }
        int iLang;
        try
        {
            iLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            WorkStep pWorkStep = new WorkStep();
            pWorkStep.WorkID = Request.QueryString["id"];
            ProcessWorkStepsFind WorkStepFind = new ProcessWorkStepsFind();
            WorkStepFind.WorkStep = pWorkStep;
            WorkStepFind.Invoke();
            if (WorkStepFind.IsFound)
            {
                lblWorkflowProgress.Text = uiMsg.get(iLang, "common.workflow.WorkFlowProgress");
                divNodata.Visible = false;
                GridViewInit(uiMsg, iLang);
                gridviewWorkStep.DataSource = WorkStepFind.ResultSet;
                gridviewWorkStep.DataKeyNames = new string[] { "WorkStepID" };
                gridviewWorkStep.DataBind();
            }
            else
            {
                gridviewWorkStep.DataBind();
                divNodata.Visible = true;
            }
        }
    }

    /// <summary>
    /// Reacts to a different next step. With countersign start on, submitting is enabled unless the
    /// chosen step has status 1. When stepid is present, dropResponsible is refilled with the
    /// merged users of the chosen StepPanel, read from the workflow XML stored on the work. The
    /// grid is rebuilt afterwards either way.
    /// </summary>
    protected void dropStep_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!String.IsNullOrEmpty(dropStep.SelectedValue))
        {
            if (bool.Parse(hidCountersignStart.Value))
            {
                int i = StepStatusCheck(Request.QueryString["id"], dropStep.SelectedValue);
                if (i == 1)
                {
                    btnSubmitNextStep.Enabled = false;
                }
                else btnSubmitNextStep.Enabled = true;
            }
            if (!string.IsNullOrEmpty(Request.QueryString["stepid"]))
            {
                string currentStep = Request.QueryString["stepid"];
                Work pWork = new Work();
                pWork.WorkID = Request.QueryString["id"];
                ProcessWorkFind processWorkFind = new ProcessWorkFind();
                processWorkFind.Work = pWork;
                processWorkFind.Invoke();
                if (processWorkFind.IsFound)
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ConformanceLevel = ConformanceLevel.Fragment;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;
                    XmlReader reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                    // Cleared first so users of the previously chosen step do not remain. If the
                    // chosen StepPanel is not found the list stays empty, and checkNext then
                    // fails.
                    dropResponsible.Items.Clear();
                    if (!String.IsNullOrEmpty(dropStep.SelectedValue))
                    {
                        reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkFlowContent), settings);
                        while (reader.Read())
                        {
                            LarkStep lstep = new LarkStep();
                            if (reader.LocalName == "StepPanel")
                            {
                                lstep = getLarkStepFromContent(reader);
                                if (lstep.StepID == dropStep.SelectedValue)
                                {
                                    List<EndUser> lEndUser = MergerEndUser(lstep);
                                    foreach (EndUser u in lEndUser)
                                    {
                                        dropResponsible.Items.Add(new ListItem(Functions.GetComplexName(u.EndUserName, u.ForeignName, bNameMode), u.EndUserID));
                                    }
                                    break;
                                }
                            }

                        }
                    }
                }
            }
        }

        int iLang;
        try
        {
            iLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            WorkStep pWorkStep = new WorkStep();
            pWorkStep.WorkID = Request.QueryString["id"];
            ProcessWorkStepsFind WorkStepFind = new ProcessWorkStepsFind();
            WorkStepFind.WorkStep = pWorkStep;
            WorkStepFind.Invoke();
            if (WorkStepFind.IsFound)
            {
                lblWorkflowProgress.Text = uiMsg.get(iLang, "common.workflow.WorkFlowProgress");
                divNodata.Visible = false;
                GridViewInit(uiMsg, iLang);
                gridviewWorkStep.DataSource = WorkStepFind.ResultSet;
                gridviewWorkStep.DataKeyNames = new string[] { "WorkStepID" };
                gridviewWorkStep.DataBind();
            }
            else
            {
                gridviewWorkStep.DataBind();
                divNodata.Visible = true;
            }
        }
    }


    /// <summary>
    /// Builds the seven progress-grid columns in display order. StepOrder, StepName and EndUserName
    /// are bound fields; status, start, end and elapsed time use GridViewItemTemplate with the
    /// column key and language. Columns are cleared first so that repeated calls from postback
    /// handlers do not stack duplicate columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewWorkStep.Columns.Clear();

        BoundField noField = new BoundField();
        noField.HeaderStyle.Width = 30;
        noField.HeaderText = "No.";
        noField.DataField = "StepOrder";

        BoundField stepField = new BoundField();
        stepField.HeaderText = uiMsg.get(lang, "common.workflow.Step");
        stepField.DataField = "StepName";

        TemplateField statusField = new TemplateField();
        statusField.HeaderText = uiMsg.get(lang, "common.workflow.StepStatus");
        statusField.ItemTemplate = new GridViewItemTemplate("StepStatus", lang);

        BoundField responsibleField = new BoundField();
        responsibleField.HeaderText = uiMsg.get(lang, "common.affair.Responsible");
        responsibleField.DataField = "EndUserName";

        TemplateField startTimeField = new TemplateField();
        startTimeField.HeaderText = uiMsg.get(lang, "common.label.StartTime");
        startTimeField.ItemTemplate = new GridViewItemTemplate("StartTime", lang);

        TemplateField endTimeField = new TemplateField();
        endTimeField.HeaderText = uiMsg.get(lang, "common.workflow.CompletionTime");
        endTimeField.ItemTemplate = new GridViewItemTemplate("EndTime", lang);

        TemplateField countTimeField = new TemplateField();
        countTimeField.HeaderText = uiMsg.get(lang, "common.workflow.TimeConsuming");
        countTimeField.ItemTemplate = new GridViewItemTemplate("TimeConsuming", lang);

        gridviewWorkStep.Columns.Add(noField);
        gridviewWorkStep.Columns.Add(stepField);
        gridviewWorkStep.Columns.Add(statusField);
        gridviewWorkStep.Columns.Add(responsibleField);
        gridviewWorkStep.Columns.Add(startTimeField);
        gridviewWorkStep.Columns.Add(endTimeField);
        gridviewWorkStep.Columns.Add(countTimeField);
    }

    /// <summary>
    /// 鼠标经过时改变行背景色
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gridviewWorkStep_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the hover script, so the header keeps its colour. onmouseover saves
        // the current background in the page-level script variable c, and onmouseout restores it.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }

    /// <summary>
    /// Sends the work back to the step chosen in dropStep0. The form values are saved first; then
    /// ProcessWorkStepReturn moves the step state from stepid to that step; then the previous
    /// step's row is read again so the message goes to its Responsible. The message, type 8, is
    /// created only when both the work and that row are found. The parent window is reloaded in
    /// every case.
    /// </summary>
    protected void btnReturnPreviousStep_Click(object sender, EventArgs e)
    {
        if (IsValid && IsStepResponsible(hidWorkID.Value))
        {
            //后台获取表单值
            StringBuilder strContent = btnGetFormContent();

            Work pWork = new Work();
            pWork.WorkContent = strContent.ToString();
            pWork.WorkID = hidWorkID.Value;
            pWork.CreateTime = DateTime.Now;
            pWork.Modifier = Session["oaUserID"].ToString();
            pWork.ModifyTime = DateTime.Now;
            ProcessWorkModify processWorkModify = new ProcessWorkModify();
            processWorkModify.Work = pWork;
            processWorkModify.Invoke();
            //保存当前步骤工作计划状态
            WorkStep pWorkStep2 = new WorkStep();
            pWorkStep2.WorkID = Request.QueryString["id"];
            pWorkStep2.EndTime = DateTime.Now;
            ProcessWorkStepReturn pStepReturn = new ProcessWorkStepReturn();
            pStepReturn.WorkStep = pWorkStep2;
            pStepReturn.CurrentWorkStepID = Request.QueryString["stepid"];
            pStepReturn.PreviousStepID = dropStep0.SelectedValue;
            pStepReturn.Invoke();

            //会签创建与正常创建
            WorkStep pWorkStepx = new WorkStep();
            pWorkStepx.WorkID = Request.QueryString["id"];
            pWorkStepx.StepID = dropStep0.SelectedValue;
            ProcessWorkStepFind pStepFind = new ProcessWorkStepFind();
            pStepFind.WorkStep = pWorkStepx;
            pStepFind.Invoke();

            //操作人消息
            pWork = new Work();
            pWork.WorkID = Request.QueryString["id"];
            ProcessWorkFind processWorkFind = new ProcessWorkFind();
            processWorkFind.Work = pWork;
            processWorkFind.Invoke();
            // ReceiverID comes from the first row of the lookup's result set, so this relies on
            // the previous step having a row.
            if (processWorkFind.IsFound && pStepFind.IsFound)
            {
                EndUser pend = new EndUser();
                pend.EndUserID = Session["oaUserID"].ToString();
                ProcessEndUserFind pendFind = new ProcessEndUserFind();
                pendFind.EndUser = pend;
                pendFind.Invoke();
                string strSendName = "";
                if (pendFind.IsFound)
                    strSendName = pendFind.EndUser.EndUserName + "(" + pendFind.EndUser.ForeignName + ")";
                Message pMessage = new Message();
                pMessage.SenderID = "00000000-0000-0000-0000-000000000000";
                pMessage.ReceiverID = pStepFind.ResultSet.Tables[0].Rows[0]["Responsible"].ToString();
                pMessage.IsRead = false;
                // The content chains fixed tokens in braces with the sender's name and foreign
                // name in parentheses, the workflow name passed through StringProcessor.getSubStr
                // with 50, and the creator's name. The submit handlers use the same layout.
                pMessage.MessageContent = "{3}" + strSendName + "{01}" + "{7}" + StringProcessor.getSubStr(processWorkFind.ResultSet.Tables[0].Rows[0]["WorkFlowName"].ToString(), 50) + "{01}" + "{8}" + processWorkFind.ResultSet.Tables[0].Rows[0]["CreatorName"].ToString() + "{02}";
                pMessage.CreateTime = DateTime.Now;
                pMessage.ReadTime = pMessage.CreateTime;
                pMessage.MessageType = 8;
                pMessage.ObjectID = Request.QueryString["id"];

                ProcessMessageModify processMessageModify = new ProcessMessageModify();
                processMessageModify.Message = pMessage;
                processMessageModify.Invoke();
            }

            //刷新父窗口到上一个界面。
            Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");

        }
    }

    /// <summary>
    /// Advances the work from stepid to the step in dropStep, assigning it to the user in
    /// dropResponsible. The form values are saved first. Then the status for ProcessWorkStepAdvance
    /// is chosen and the advance runs with WorkStatus 2. Finally a type-7 message goes to the
    /// chosen responsible.
    /// </summary>
    protected void btnSubmitNextStep_Click(object sender, EventArgs e)
    {
        if (IsValid && IsStepResponsible(hidWorkID.Value))
        {
            //后台获取表单值
            StringBuilder strContent = btnGetFormContent();

            Work pWork = new Work();
            pWork.WorkContent = strContent.ToString();
            pWork.WorkID = hidWorkID.Value;
            pWork.CreateTime = DateTime.Now;
            pWork.Modifier = Session["oaUserID"].ToString();
            pWork.ModifyTime = DateTime.Now;
            ProcessWorkModify processWorkModify = new ProcessWorkModify();
            processWorkModify.Work = pWork;
            processWorkModify.Invoke();

            //保存当前步骤工作计划状态
            pWork = new Work();
            WorkStep pWorkStep2 = new WorkStep();
            // Under countersign start, the status depends on the candidate next steps: their
            // WorkStep rows are loaded and those at status 3 or 4 counted. More than one gives
            // status 1, otherwise 2. Example: candidates at 3, 3 and 1 count 2, so 1 is used;
            // candidates at 3, 1 and 1 count 1, so 2 is used. Without countersign start the status
            // is 2.
            if (bool.Parse(hidCountersignStart.Value))//判断是否会签
            {
                List<WorkStep> lstWorkSteps = new List<WorkStep>();
                foreach (ListItem li in dropStep.Items)
                {
                    WorkStep ws = new WorkStep();
                    ws.WorkID = Request.QueryString["id"];
                    ws.StepID = li.Value;
                    ProcessWorkStepFind wsc = new ProcessWorkStepFind();
                    wsc.WorkStep = ws;
                    wsc.Invoke();
                    if (wsc.IsFound)
                    {
                        lstWorkSteps.Add(wsc.WorkStep);
                    }
                }
                int i = (from n in lstWorkSteps where n.StepStatus == 3 || n.StepStatus == 4 select n).Count();
                if (i > 1)
                {
                    pWorkStep2.StepStatus = 1;
                }
                else
                {
                    pWorkStep2.StepStatus = 2;
                }
            }
            else
            {
                pWorkStep2.StepStatus = 2;
            }
            pWork.WorkStatus = 2;
            pWorkStep2.Responsible = dropResponsible.SelectedValue;
            pWorkStep2.WorkID = Request.QueryString["id"];
            pWorkStep2.EndTime = DateTime.Now;
            ProcessWorkStepAdvance pStepAdvance = new ProcessWorkStepAdvance();
            pStepAdvance.Work = pWork;
            pStepAdvance.CurrentWorkStepID = Request.QueryString["stepid"];
            pStepAdvance.NextStepID = dropStep.SelectedValue;
            pStepAdvance.WorkStep = pWorkStep2;
            pStepAdvance.Invoke();

            //操作人消息
            pWork = new Work();
            pWork.WorkID = Request.QueryString["id"];
            ProcessWorkFind processWorkFind = new ProcessWorkFind();
            processWorkFind.Work = pWork;
            processWorkFind.Invoke();
            if (processWorkFind.IsFound)
            {
                EndUser pend = new EndUser();
                pend.EndUserID = Session["oaUserID"].ToString();
                ProcessEndUserFind pendFind = new ProcessEndUserFind();
                pendFind.EndUser = pend;
                pendFind.Invoke();
                string strSendName = "";
                if (pendFind.IsFound)
                    strSendName = pendFind.EndUser.EndUserName + "(" + pendFind.EndUser.ForeignName + ")";
                Message pMessage = new Message();
                pMessage.SenderID = "00000000-0000-0000-0000-000000000000";
                pMessage.ReceiverID = dropResponsible.SelectedValue;
                pMessage.IsRead = false;
                pMessage.MessageContent = "{3}" + strSendName + "{01}" + "{7}" + StringProcessor.getSubStr(processWorkFind.ResultSet.Tables[0].Rows[0]["WorkFlowName"].ToString(), 50) + "{01}" + "{8}" + processWorkFind.ResultSet.Tables[0].Rows[0]["CreatorName"].ToString() + "{02}";
                pMessage.CreateTime = DateTime.Now;
                pMessage.ReadTime = pMessage.CreateTime;
                pMessage.MessageType = 7;
                pMessage.ObjectID = Request.QueryString["id"];

                ProcessMessageModify processMessageModify = new ProcessMessageModify();
                processMessageModify.Message = pMessage;
                processMessageModify.Invoke();
            }

            //刷新父窗口到上一个界面。
            Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");

        }
    }

    /// <summary>
    /// Type-2 submit. After saving the form values, it appends a new step only when stepid is the
    /// work's last step, that is when its StepOrder equals iEnd from
    /// ProcessWorkStepFindStartEndNode. The new step gets fresh GUIDs for WorkStepID and StepID,
    /// order iEnd + 1, status 1 and the user from dropResponsible2. Example: with steps 1 to 3, a
    /// stepid at order 3 adds order 4, while one at order 2 adds nothing. The parent reload is
    /// written either way.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (IsValid && IsStepResponsible(hidWorkID.Value))
        {
            //后台获取表单值
            StringBuilder strContent = btnGetFormContent();

            Work pWork = new Work();
            pWork.WorkContent = strContent.ToString();
            pWork.WorkID = hidWorkID.Value;
            pWork.CreateTime = DateTime.Now;
            pWork.Modifier = Session["oaUserID"].ToString();
            pWork.ModifyTime = DateTime.Now;
            ProcessWorkModify processWorkModify = new ProcessWorkModify();
            processWorkModify.Work = pWork;
            processWorkModify.Invoke();

            //保存当前步骤工作计划状态
            WorkStep pWorkStep2 = new WorkStep();
            pWorkStep2.WorkID = hidWorkID.Value;
            ProcessWorkStepFindStartEndNode pWorkStepStartEnd = new ProcessWorkStepFindStartEndNode();
            pWorkStepStartEnd.WorkStep = pWorkStep2;
            pWorkStepStartEnd.Invoke();

            //提交下一步骤
            pWorkStep2 = new WorkStep();
            pWorkStep2.WorkID = hidWorkID.Value;
            pWorkStep2.StepID = Request.QueryString["stepid"];
            ProcessWorkStepFind pWorkStepFind = new ProcessWorkStepFind();
            pWorkStepFind.WorkStep = pWorkStep2;
            pWorkStepFind.Invoke();

            if (pWorkStepStartEnd.IsFound && pWorkStepFind.IsFound && pWorkStepStartEnd.iEnd == pWorkStepFind.WorkStep.StepOrder)
            {
                pWorkStep2 = new WorkStep();
                pWorkStep2.WorkStepID = Guid.NewGuid().ToString();
                pWorkStep2.WorkID = hidWorkID.Value;
                pWorkStep2.StepID = Guid.NewGuid().ToString();
                pWorkStep2.StepOrder = pWorkStepStartEnd.iEnd + 1;
                pWorkStep2.StepName = "无";
                pWorkStep2.StepStatus = 1;
                pWorkStep2.Responsible = dropResponsible2.SelectedValue;
                pWorkStep2.StartTime = DateTime.Now;
                pWorkStep2.EndTime = (DateTime)SqlDateTime.Null;
                ProcessWorkStepSubmit pWorkStepSubmit = new ProcessWorkStepSubmit();
                pWorkStepSubmit.WorkStep = pWorkStep2;
                pWorkStepSubmit.CurrentWorkStepID = Request.QueryString["stepid"];
                pWorkStepSubmit.Invoke();

                //审批人消息
                pWork = new Work();
                pWork.WorkID = Request.QueryString["id"];
                ProcessWorkFind processWorkFind = new ProcessWorkFind();
                processWorkFind.Work = pWork;
                processWorkFind.Invoke();
                if (processWorkFind.IsFound)
                {
                    EndUser pend = new EndUser();
                    pend.EndUserID = Session["oaUserID"].ToString();
                    ProcessEndUserFind pendFind = new ProcessEndUserFind();
                    pendFind.EndUser = pend;
                    pendFind.Invoke();
                    string strSendName = "";
                    if (pendFind.IsFound)
                        strSendName = pendFind.EndUser.EndUserName + "(" + pendFind.EndUser.ForeignName + ")";
                    Message pMessage = new Message();
                    pMessage.SenderID = "00000000-0000-0000-0000-000000000000";
                    pMessage.ReceiverID = dropResponsible2.SelectedValue;
                    pMessage.IsRead = false;
                    pMessage.MessageContent = "{3}" + strSendName + "{01}" + "{7}" + StringProcessor.getSubStr(processWorkFind.ResultSet.Tables[0].Rows[0]["WorkFlowName"].ToString(), 50) + "{01}" + "{8}" + processWorkFind.ResultSet.Tables[0].Rows[0]["CreatorName"].ToString() + "{02}";
                    pMessage.CreateTime = DateTime.Now;
                    pMessage.ReadTime = pMessage.CreateTime;
                    pMessage.MessageType = 7;
                    pMessage.ObjectID = Request.QueryString["id"];

                    ProcessMessageModify processMessageModify = new ProcessMessageModify();
                    processMessageModify.Message = pMessage;
                    processMessageModify.Invoke();
                }
            }

            //刷新父窗口到上一个界面。
            Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");
        }
    }

    /// <summary>
    /// Closes the work. It saves the form values, then sets WorkStatus 0 through
    /// ProcessWorkModifyStatus with the current time as end time, then sends a type-9 message to
    /// the work's Creator. It reloads the parent with MyWork.aspx rather than ApprovalWork.aspx.
    /// </summary>
    protected void btnCloseWork_Click(object sender, EventArgs e)
    {
        if (IsValid && !string.IsNullOrEmpty(Request.QueryString["id"]) && IsStepResponsible(hidWorkID.Value))
        {
            StringBuilder strContent = btnGetFormContent();

            Work mWork = new Work();
            mWork.WorkContent = strContent.ToString();
            mWork.WorkID = hidWorkID.Value;
            mWork.CreateTime = DateTime.Now;
            mWork.Modifier = Session["oaUserID"].ToString();
            mWork.ModifyTime = DateTime.Now;
            ProcessWorkModify processWorkModify = new ProcessWorkModify();
            processWorkModify.Work = mWork;
            processWorkModify.Invoke();

            Work pWork = new Work();
            pWork.WorkID = Request.QueryString["id"];
            pWork.WorkStatus = 0;
            WorkStep pWorkStep = new WorkStep();
            pWorkStep.EndTime = DateTime.Now;
            ProcessWorkModifyStatus pWorkModifyStatus = new ProcessWorkModifyStatus();
            pWorkModifyStatus.Work = pWork;
            pWorkModifyStatus.WorkStep = pWorkStep;
            pWorkModifyStatus.Invoke();

            pWork = new Work();
            pWork.WorkID = Request.QueryString["id"];
            ProcessWorkFind processWorkFind = new ProcessWorkFind();
            processWorkFind.Work = pWork;
            processWorkFind.Invoke();
            if (processWorkFind.IsFound)
            {
                EndUser pend = new EndUser();
                pend.EndUserID = Session["oaUserID"].ToString();
                ProcessEndUserFind pendFind = new ProcessEndUserFind();
                pendFind.EndUser = pend;
                pendFind.Invoke();
                string strSendName = "";
                if (pendFind.IsFound)
                    strSendName = pendFind.EndUser.EndUserName + "(" + pendFind.EndUser.ForeignName + ")";
                Message pMessage = new Message();
                pMessage.SenderID = "00000000-0000-0000-0000-000000000000";
                pMessage.ReceiverID = processWorkFind.ResultSet.Tables[0].Rows[0]["Creator"].ToString();
                pMessage.IsRead = false;
                // This content omits the creator-name part that the other messages carry.
                pMessage.MessageContent = "{3}" + strSendName + "{01}" + "{7}" + StringProcessor.getSubStr(processWorkFind.ResultSet.Tables[0].Rows[0]["WorkFlowName"].ToString(), 50) + "{02}";
                pMessage.CreateTime = DateTime.Now;
                pMessage.ReadTime = pMessage.CreateTime;
                pMessage.MessageType = 9;
                pMessage.ObjectID = Request.QueryString["id"];

                ProcessMessageModify processMessageModify = new ProcessMessageModify();
                processMessageModify.Message = pMessage;
                processMessageModify.Invoke();
            }


            //刷新父窗口到上一个界面。
            Response.Write("<script language='javascript'>parent.location.href='MyWork.aspx'</script>");
        }
    }

    /// <summary>
    /// Serializes the current form values into XML: a root element with one control element per
    /// recorded input, holding id, value and type code, which initWorkForm reads back. The input
    /// list comes from hidControlList, which Page_Load has already cleared and refilled for this
    /// request before any click handler runs. Example: "txtA,2;ddlB,1;" splits into "txtA,2",
    /// "ddlB,1" and an empty piece, which is skipped because it lacks two fields.
    /// </summary>
    protected StringBuilder btnGetFormContent()
    {
        ControlList = new List<LControl>();//初始化需要存储的控件组。
        string[] strArray = Regex.Split(hidControlList.Value, ";");//控件组转换。
        foreach (string str in strArray)
        {
            string[] strArraytemp = Regex.Split(str, ",");
            if (strArraytemp.Length == 2)
            {
                // int.Parse throws on a non-numeric type code. Entries with more or fewer than two
                // fields are ignored.
                ControlList.Add(new LControl(strArraytemp[0], int.Parse(strArraytemp[1])));
            }
        }
        //存储页面工作安排移步信息
        Control ctrl;
        DropDownList dropList;//下拉控件
        TextBox textbox;//文本控件
        CheckBox checkbox;//多选
        RadioButton radiobox;//单选
        StringBuilder sbRetStr = new StringBuilder();
        XmlWriterSettings xwSettings = new XmlWriterSettings();
        xwSettings.OmitXmlDeclaration = false;
        xwSettings.Indent = true;
        XmlWriter writer = XmlWriter.Create(sbRetStr, xwSettings);
        writer.WriteStartElement("root");
        foreach (LControl lControl in ControlList)
        {
            // FindControl on divControls also reaches inputs inside grid cells, since table rows
            // and cells are not naming containers. IDs come from xName, so they must be unique in
            // the form. The cast for each code must match the control that initFormContent_*
            // created for it.
            ctrl = divControls.FindControl(lControl.ControlID);
            if (ctrl != null)
            {
                switch (lControl.ControlType)
                {
                    case 1:
                        dropList = (DropDownList)ctrl;
                        writer.WriteStartElement("control");
                        writer.WriteAttributeString("id", dropList.ID);
                        writer.WriteAttributeString("value", dropList.SelectedValue);
                        writer.WriteAttributeString("type", 1.ToString());
                        writer.WriteEndElement();
                        break;
                    case 2:
                        textbox = (TextBox)ctrl;
                        writer.WriteStartElement("control");
                        writer.WriteAttributeString("id", textbox.ID);
                        writer.WriteAttributeString("value", textbox.Text);
                        writer.WriteAttributeString("type", 2.ToString());
                        writer.WriteEndElement();
                        break;
                    // Check boxes and radio buttons store Checked as "True" or "False", which
                    // initWorkForm reads back with bool.Parse. Date fields are TextBoxes and are
                    // stored as type 2.
                    case 5:
                        checkbox = (CheckBox)ctrl;
                        writer.WriteStartElement("control");
                        writer.WriteAttributeString("id", checkbox.ID);
                        writer.WriteAttributeString("value", checkbox.Checked.ToString());
                        writer.WriteAttributeString("type", 5.ToString());
                        writer.WriteEndElement();
                        break;
                    case 6:
                        radiobox = (RadioButton)ctrl;
                        writer.WriteStartElement("control");
                        writer.WriteAttributeString("id", radiobox.ID);
                        writer.WriteAttributeString("value", radiobox.Checked.ToString());
                        writer.WriteAttributeString("type", 6.ToString());
                        writer.WriteEndElement();
                        break;
                    // The initFormContent_* builders record no other codes, so the default writes
                    // nothing.
                    default:
                        break;
                }
            }
        }
        // Closing root and flushing pushes the buffered XML into sbRetStr before it is returned.
        writer.WriteEndElement();
        writer.Flush();
        writer.Close();
        return sbRetStr;
    }

    /// <summary>
    /// Without a work ID, this creates the work: a new GUID, a WorkNo from ProcessWorkNoGet, the
    /// workflow, form and version that initWorkForm kept in hidden fields, and the form values,
    /// with status 1 and the session user as creator. It then generates the WorkStep rows. Nothing
    /// is saved if WorkNo or any of the three hidden fields is empty. With a work ID, only the form
    /// values are updated, and only for the step's Responsible.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            StringBuilder strContent = btnGetFormContent();

            if (string.IsNullOrEmpty(hidWorkID.Value))
            {
                Work pWork = new Work();
                pWork.WorkFLowType = int.Parse(txtWorkFLowType.Text);
                if (string.IsNullOrEmpty(hidWorkID.Value))
                {
                    pWork.WorkID = Guid.NewGuid().ToString();
                    ProcessWorkNoGet pProcessWorkNoGet = new ProcessWorkNoGet();
                    pProcessWorkNoGet.Invoke();
                    if (!string.IsNullOrEmpty(pProcessWorkNoGet.WorkNo))
                    {
                        pWork.WorkNo = pProcessWorkNoGet.WorkNo;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    pWork.WorkID = hidWorkID.Value;
                    pWork.WorkNo = hidWorkNo.Value;
                }

                if (!string.IsNullOrEmpty(hidWorkFlowID.Value) && !string.IsNullOrEmpty(hidFormID.Value) && !string.IsNullOrEmpty(hidFormVersion.Value))
                {
                    pWork.WorkFlowID = hidWorkFlowID.Value;
                    pWork.FormID = hidFormID.Value;
                    pWork.FormVersion = int.Parse(hidFormVersion.Value);
                }
                else
                {
                    return;
                }

                WorkFlow workFlow = new WorkFlow();
                workFlow.WorkFlowID = hidWorkFlowID.Value;
                ProcessWorkFlowFind pProcessWorkFlowFind = new ProcessWorkFlowFind();
                pProcessWorkFlowFind.WorkFlow = workFlow;
                pProcessWorkFlowFind.Invoke();
                if (pProcessWorkFlowFind.IsWorkFlowFound)
                {
                    // The workflow XML is copied onto the work. Page_Load and
                    // dropStep_SelectedIndexChanged later route from this copy in
                    // Work.WorkFlowContent, not from the workflow definition.
                    pWork.WorkFlowContent = pProcessWorkFlowFind.WorkFlow.WorkFlowContent;
                }

                pWork.WorkContent = strContent.ToString();
                pWork.WorkStatus = 1;
                pWork.Creator = Session["oaUserID"].ToString();
                pWork.CreateTime = DateTime.Now;
                pWork.Modifier = Session["oaUserID"].ToString();
                pWork.ModifyTime = pWork.CreateTime;
                ProcessWorkModify processWorkModify = new ProcessWorkModify();
                processWorkModify.Work = pWork;
                processWorkModify.Invoke();

                //初始化工作计划
                ProcessWorkStepModify pWorkStepModify = new ProcessWorkStepModify();
                WorkStep pWorkStep = new WorkStep();

                // Steps are generated from the workflow definition: each StepPanel's xName,
                // StepMemo and child links are read. StepChildOrder then numbers them, starting
                // from the step whose ID is startStep at 1, and they are sorted by that number. A
                // StepPanel without a ChildStep attribute throws in Split.
                if (string.IsNullOrEmpty(hidWorkID.Value))
                {
                    List<LarkStep> larksteplist = new List<LarkStep>();
                    if (pProcessWorkFlowFind.IsWorkFlowFound)
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.ConformanceLevel = ConformanceLevel.Fragment;
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;
                        XmlReader reader = XmlReader.Create(new StringReader(pProcessWorkFlowFind.WorkFlow.WorkFlowContent), settings);
                        while (reader.Read())
                        {
                            if (reader.LocalName == "StepPanel")
                            {
                                LarkStep lstep = new LarkStep();
                                lstep.StepID = reader.GetAttribute("xName");
                                lstep.StepMemo = reader.GetAttribute("StepMemo");
                                lstep.StepNo = 0;
                                string[] arrayChild = reader.GetAttribute("ChildStep").Split(']');
                                for (int i = 0; i < arrayChild.Length; i++)
                                {
                                    if (!String.IsNullOrEmpty(arrayChild[i]))
                                        lstep.ChildStep.Add(arrayChild[i].Substring(1, arrayChild[i].IndexOf(',') - 1));
                                }
                                larksteplist.Add(lstep);
                            }
                        }

                        //步骤排序
                        int iOrder = 1;
                        var StartStep = from n in larksteplist where n.StepID == "startStep" select n;
                        foreach (LarkStep lstep in StartStep)
                        {
                            lstep.StepNo = iOrder;
                            StepChildOrder(larksteplist, lstep, iOrder + 1);
                        }
                        // Steps not reachable from startStep keep StepNo 0 and sort first.
                        larksteplist = (from c in larksteplist orderby c.StepNo select c).ToList();

                        pWorkStepModify = new ProcessWorkStepModify();
                        pWorkStep = new WorkStep();
                        //生成工作步骤。
                        if (int.Parse(txtWorkFLowType.Text) == 1)
                        {
                            // Type 1 creates a row for every step: startStep at status 1 with the
                            // session user as Responsible, all others at status 3. The same
                            // WorkStep object is reused for each Invoke, so every field that
                            // differs must be set on each pass.
                            foreach (LarkStep lstep in larksteplist)
                            {
                                pWorkStep.WorkStepID = Guid.NewGuid().ToString();
                                pWorkStep.WorkID = pWork.WorkID;
                                pWorkStep.StepID = lstep.StepID;
                                pWorkStep.StepOrder = lstep.StepNo;
                                pWorkStep.StepName = lstep.StepMemo;
                                if (pWorkStep.StepID == "startStep")
                                {
                                    pWorkStep.StepStatus = 1;
                                    pWorkStep.Responsible = Session["oaUserID"].ToString();
                                    pWorkStep.StartTime = DateTime.Now;
                                    pWorkStep.EndTime = (DateTime)SqlDateTime.Null;
                                }
                                else
                                {
                                    pWorkStep.StepStatus = 3;
                                    pWorkStep.Responsible = Guid.Empty.ToString();
                                    pWorkStep.StartTime = (DateTime)SqlDateTime.Null;
                                    pWorkStep.EndTime = (DateTime)SqlDateTime.Null;
                                }
                                pWorkStepModify.WorkStep = pWorkStep;
                                pWorkStepModify.Invoke();
                            }
                        }
                        else if (int.Parse(txtWorkFLowType.Text) == 2)
                        {
                            // Type 2 creates only the row numbered 1, and only steps with ID
                            // startStep receive that number. It is owned by the session user;
                            // later type-2 steps are appended by btnSubmit_Click.
                            var firstStep = (from c in larksteplist where c.StepNo == 1 select c).FirstOrDefault();
                            if (firstStep != null)
                            {
                                pWorkStep.WorkStepID = Guid.NewGuid().ToString();
                                pWorkStep.WorkID = pWork.WorkID;
                                pWorkStep.StepID = firstStep.StepID;
                                pWorkStep.StepOrder = firstStep.StepNo;
                                pWorkStep.StepName = firstStep.StepMemo;

                                pWorkStep.StepStatus = 1;
                                pWorkStep.Responsible = Session["oaUserID"].ToString();
                                pWorkStep.StartTime = DateTime.Now;
                                pWorkStep.EndTime = (DateTime)SqlDateTime.Null;
                                pWorkStepModify.WorkStep = pWorkStep;
                                pWorkStepModify.Invoke();
                            }
                        }
                    }
                }
                Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");

            }
            else if (IsStepResponsible(hidWorkID.Value))
            {
                Work pWork = new Work();
                pWork.WorkContent = strContent.ToString();
                pWork.WorkID = hidWorkID.Value;
                pWork.WorkFLowType = int.Parse(txtWorkFLowType.Text);
                pWork.CreateTime = DateTime.Now;
                pWork.Modifier = Session["oaUserID"].ToString();
                pWork.ModifyTime = DateTime.Now;
                ProcessWorkModify processWorkModify = new ProcessWorkModify();
                processWorkModify.Work = pWork;
                processWorkModify.Invoke();
                Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");
            }
        }
    }

    /// <summary>
    /// Gives every step reachable from larkstep a StepNo equal to its longest distance from
    /// startStep plus one. It walks child links depth first and only ever raises a number. Example:
    /// startStep→A→B and startStep→B give start 1 and A 2; B becomes 3 through A, and the direct
    /// link's 2 is lower, so B stays 3. The child links must not form a cycle, or the recursion
    /// does not end.
    /// </summary>
    private void StepChildOrder(List<LarkStep> larksteplist, LarkStep larkstep, int iOrder)
    {
        if (larkstep.ChildStep.Count == 0) return;
        IEnumerable<LarkStep> lchildstep;
        foreach (string strid in larkstep.ChildStep)
        {
            lchildstep = from n in larksteplist where n.StepID == strid select n;
            foreach (LarkStep ls in lchildstep)
            {
                if (ls.StepNo < iOrder)
                {
                    ls.StepNo = iOrder;
                }
                StepChildOrder(larksteplist, ls, iOrder + 1);
            }
        }
    }

    /// <summary>
    /// Builds the form controls, but only when workflowid is in the query string. Without id it
    /// prepares a new work: it finds the workflow's current form and version, stores them for
    /// btnSave_Click, and builds the form unless FormStatus is 1. With id it builds the form
    /// version stored on the work, then copies saved values into the controls. On postbacks, posted
    /// values of enabled inputs then replace those values.
    /// </summary>
    protected void initWorkForm()
    {
        if (!string.IsNullOrEmpty(Request.QueryString["workflowid"]))
        {
            if (string.IsNullOrEmpty(Request.QueryString["id"]))//新建工作安排
            {
                hidWorkFlowID.Value = Request.QueryString["workflowid"];
                //初始化表单
                ProcessFormContentFind pProcessFormContentFind = new ProcessFormContentFind();
                pProcessFormContentFind.WorkFlowID = hidWorkFlowID.Value;
                pProcessFormContentFind.Invoke();
                if (pProcessFormContentFind.IsFormContentFound)
                {
                    hidFormID.Value = pProcessFormContentFind.Form.FormID;
                    hidFormVersion.Value = pProcessFormContentFind.Form.CurrentVersion.ToString();

                    Form form = new Form();
                    form.FormID = hidFormID.Value;
                    FormContent formcontent = new FormContent();
                    ProcessFormFind pProcessFormFind = new ProcessFormFind();
                    pProcessFormFind.FormContent = formcontent;
                    pProcessFormFind.Form = form;
                    pProcessFormFind.Invoke();
                    if (pProcessFormFind.IsFormFound)
                    {
                        // FormStatus is read from the form object passed to ProcessFormFind.
                        // Status 1 shows lblTitle instead of the form and hides saving.
                        if (form.FormStatus == 1)
                        {
                            btnSave.Visible = false;
                            lblTitle.Visible = true;
                            return;
                        }
                        //初始化工作表单
                        initForm(pProcessFormContentFind.ContentFinal);
                    }
                }
                else
                {
                    Response.Write("Not Found");
                }
            }
            else//已经建立的工作计划
            {
                hidWorkID.Value = Request.QueryString["id"];

                Work work = new Work();
                work.WorkID = hidWorkID.Value;
                ProcessWorkFind processWorkFind = new ProcessWorkFind();
                processWorkFind.Work = work;
                processWorkFind.Invoke();
                if (processWorkFind.IsFound)
                {
                    hidWorkNo.Value = processWorkFind.Work.WorkNo;
                    hidFormID.Value = processWorkFind.Work.FormID;
                    hidFormVersion.Value = processWorkFind.Work.FormVersion.ToString();

                    FormContent fc = new FormContent();
                    fc.FormID = hidFormID.Value;
                    fc.FormVersion = int.Parse(hidFormVersion.Value);
                    ProcessFormContentFindbyVersion pFormContentFind = new ProcessFormContentFindbyVersion();
                    pFormContentFind.FormContent = fc;
                    pFormContentFind.Invoke();
                    if (pFormContentFind.IsFound)
                    {
                        initForm(fc.ContentFinal);
                    }
                    else
                    {
                        Response.Write("Not Found");
                        return;
                    }

                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ConformanceLevel = ConformanceLevel.Fragment;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;
                    XmlReader reader = XmlReader.Create(new StringReader(processWorkFind.Work.WorkContent), settings);
                    // Each saved control element is applied to the rebuilt control with the same
                    // ID; IDs no longer in the form are skipped. A drop-down value that is no
                    // longer an item leaves the default selection. Check boxes and radio buttons
                    // are only ever switched on, since new ones start unchecked.
                    while (reader.Read())
                    {
                        if (reader.LocalName == "control")
                        {
                            string ctrlID = reader.GetAttribute("id");
                            string ctrlValue = reader.GetAttribute("value");
                            string ctrlValueType = reader.GetAttribute("type");
                            Control ctrl = divControls.FindControl(ctrlID);
                            if (ctrl != null)
                            {
                                // int.Parse and bool.Parse throw on a missing or malformed type or
                                // value; btnGetFormContent writes both for every control it
                                // stores.
                                switch (int.Parse(ctrlValueType))
                                {
                                    case 1:
                                        DropDownList dropList = (DropDownList)ctrl;
                                        ListItem li = dropList.Items.FindByValue(ctrlValue);
                                        // This continue applies to the enclosing while loop and
                                        // moves on to the next XML node.
                                        if (li == null)
                                            continue;
                                        dropList.ClearSelection();
                                        li.Selected = true;
                                        break;
                                    case 2:
                                        TextBox textbox = (TextBox)ctrl;
                                        textbox.Text = ctrlValue;
                                        break;
                                    case 5:
                                        CheckBox checkbox = (CheckBox)ctrl;
                                        if (!bool.Parse(ctrlValue))
                                            continue;
                                        checkbox.Checked = true;
                                        break;
                                    case 6:
                                        RadioButton radiobox = (RadioButton)ctrl;
                                        if (!bool.Parse(ctrlValue))
                                            continue;
                                        radiobox.Checked = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                    }

                }
            }
        }

    }

    //开发面板初始化
    private void initForm(string formstr)
    {
        // Finds where the form's controls begin by walking the elements until one has the xName
        // spWorkzone. The reader, left on that element, is handed to initFormContent, which builds
        // everything after it. If no spWorkzone exists, the reader ends at the end of the XML and
        // no controls are built.
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.ConformanceLevel = ConformanceLevel.Fragment;
        settings.IgnoreWhitespace = true;
        settings.IgnoreComments = true;
        XmlReader reader = XmlReader.Create(new StringReader(formstr), settings);

        //首先处理背景，并且寻找最外层边界定义
        Boolean bHaveControls = false;
        string strMarginSize = string.Empty;//相对距离存储
        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Element)
            {
                for (int i = 0; i < reader.AttributeCount; i++)
                {
                    reader.MoveToAttribute(i);
                    if (reader.Name == "Margin")
                    {
                        strMarginSize = reader.Value;
                    }
                    else if (reader.Name == "xName" && reader.Value == "spWorkzone")
                    {
                        bHaveControls = true;
                    }
                }
            }
            if (bHaveControls)
                break;
        }
        if (strMarginSize != string.Empty)
        {
            string[] strMarginArray = Regex.Split(strMarginSize, ",");
        }
        initFormContent(reader);
    }

    //重新初始化表单值
    public void initFormContent(XmlReader xaml)
    {
        // Dispatches each element to its builder, which adds a control to divControls. Builders
        // advance the shared reader past what they consume, so elements they pass over are never
        // seen here. ComboBox and Grid read to their end tag; TextBlock, CheckBox and
        // HyperlinkButton read forward to a Foreground brush. Afterwards each recorded input is
        // appended to hidControlList: txtName (2) and ddlType (1) give "txtName,2;ddlType,1;".
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.Element)
            {
                if (xaml.LocalName == "TextBlock")
                {
                    initFormContent_TextBlock(xaml, divControls);
                }
                else if (xaml.LocalName == "ComboBox")
                {
                    initFormContent_ComboBox(xaml, divControls);
                }
                else if (xaml.LocalName == "TextBox")
                {
                    initFormContent_TextBox(xaml, divControls);
                }
                else if (xaml.LocalName == "HyperlinkButton")
                {
                    initFormContent_HyperlinkButton(xaml, divControls);
                }
                else if (xaml.LocalName == "DatePicker")
                {
                    initFormContent_DatePicker(xaml, divControls);
                }
                else if (xaml.LocalName == "CheckBox")
                {
                    initFormContent_CheckBox(xaml, divControls);
                }
                else if (xaml.LocalName == "RadioButton")
                {
                    initFormContent_RadioButton(xaml, divControls);
                }
                else if (xaml.LocalName == "Grid")
                {
                    initFormContent_Grid(xaml, divControls);
                }
            }
        }
        foreach (LControl lcontrol in ControlList)
        {
            hidControlList.Value += lcontrol.ControlID + "," + lcontrol.ControlType.ToString() + ";";
        }
    }

    /// <summary>
    /// 初始化单选按钮
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_RadioButton(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a radio button whose GroupName is the XAML Tag, so buttons sharing a Tag exclude
        // each other. It is recorded as type 6. In type-1 workflows SetControlReadonly decides
        // whether it is editable. The reader is not advanced.
        RadioButton cb = new RadioButton();
        cb.ID = xaml.GetAttribute("xName");
        cb.GroupName = xaml.GetAttribute("Tag");//表示一个Group组。
        if (int.Parse(txtWorkFLowType.Text) == 1)
            SetControlReadonly(cb);
        ControlList.Add(new LControl(xaml.GetAttribute("xName"), 6));
        cb.Text = xaml.GetAttribute("Content");
        larkContainer.Controls.Add(cb);
    }


    /// <summary>
    /// 初始化多选按钮
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_CheckBox(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a check box recorded as type 5, then reads forward to the first
        // CheckBox.Foreground and its SolidColorBrush and discards the colour. The search is not
        // limited to this element. If the check box has no Foreground child, the reader moves on
        // through following elements, which the caller then does not build.
        CheckBox cb = new CheckBox();
        cb.ID = xaml.GetAttribute("xName");
        ControlList.Add(new LControl(cb.ID, 5));
        if (int.Parse(txtWorkFLowType.Text) == 1)
            SetControlReadonly(cb);
        cb.Text = xaml.GetAttribute("Content");
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "CheckBox.Foreground")
            {
                while (xaml.Read())
                {
                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                    {
                        break;
                    }
                }
                break;
            }
        }
        larkContainer.Controls.Add(cb);
    }
    /// <summary>
    /// 初始化日期
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_DatePicker(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a date field as a TextBox with the readonly attribute, so the date is picked
        // through the attached CalendarExtender. The extender's ID is xName plus "1", and its
        // format matches the yyyy/MM/dd used for the initial SelectedDate. An unparsable
        // SelectedDate is ignored and leaves the box empty. The field is recorded as type 2. In
        // type-1 workflows, when SetControlReadonly returns false the calendar is disabled too.
        TextBox tb = new TextBox();
        tb.ID = xaml.GetAttribute("xName");
        tb.Attributes.Add("readonly", "true");
        if (!string.IsNullOrEmpty(xaml.GetAttribute("SelectedDate")))
        {
            DateTime dtTemp;
            try
            {
                dtTemp = DateTime.Parse(xaml.GetAttribute("SelectedDate"));
                tb.Text = dtTemp.ToString("yyyy/MM/dd");
            }
            catch { }
        }
        tb.BackColor = Color.LightYellow;
        CalendarExtender ce = new CalendarExtender();
        ce.ID = xaml.GetAttribute("xName") + "1";
        ce.TargetControlID = xaml.GetAttribute("xName");
        ce.Format = "yyyy/MM/dd";

        ControlList.Add(new LControl(tb.ID, 2));
        if (int.Parse(txtWorkFLowType.Text) == 1)
            if(!SetControlReadonly(tb))
                ce.Enabled = false;
        larkContainer.Controls.Add(tb);
        larkContainer.Controls.Add(ce);
    }

    /// <summary>
    /// 初始化超连接
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_HyperlinkButton(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a link that opens Tag in a new window. It gets no ID and is not recorded, so it
        // is never saved. Like CheckBox, it reads forward to a Foreground brush without using it.
        HyperLink hb = new HyperLink();
        hb.Text = xaml.GetAttribute("Content");
        hb.NavigateUrl = xaml.GetAttribute("Tag");
        hb.Target = "_blank";
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "HyperlinkButton.Foreground")
            {
                while (xaml.Read())
                {
                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                    {
                        break;
                    }
                }
                break;
            }
        }
        larkContainer.Controls.Add(hb);
    }

    /// <summary>
    /// 初始化文本块
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_TextBlock(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a static label from Text, with optional font size, family, bold, italic and
        // alignment; Center and Right map to the labelcenter and labelright classes. It then reads
        // forward to TextBlock.Foreground and takes the brush colour. The search is not bounded by
        // the TextBlock, so elements before the next Foreground are skipped by the caller. Labels
        // are not recorded or saved.
        Label lb = new Label();
        lb.Text = xaml.GetAttribute("Text");
        if (!string.IsNullOrEmpty(xaml.GetAttribute("FontSize")))
        {
            lb.Font.Size = new FontUnit(xaml.GetAttribute("FontSize"));
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("FontFamily")))
        {
            lb.Font.Name = xaml.GetAttribute("FontFamily");
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("HorizontalAlignment")))
        {
            if (xaml.GetAttribute("HorizontalAlignment") == "Center")
                lb.CssClass = "labelcenter";
            else if (xaml.GetAttribute("HorizontalAlignment") == "Right")
                lb.CssClass = "labelright";
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("FontWeight")) && xaml.GetAttribute("FontWeight") == "Bold")
        {
            lb.Font.Bold = true;
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("FontStyle")) && xaml.GetAttribute("FontStyle") == "Italic")
        {
            lb.Font.Italic = true;
        }
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "TextBlock.Foreground")
            {
                while (xaml.Read())
                {
                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                    {
                        //提取颜色编码放在这里转化。
                        string strColor = "#" + xaml.GetAttribute("Color").Substring(3);
                        // The Color attribute is expected in #AARRGGBB form:
                        // "#FF336699".Substring(3) drops "#FF" and leaves "336699", so
                        // ColorTranslator receives "#336699".
                        lb.ForeColor = ColorTranslator.FromHtml(strColor);
                        break;
                    }
                }
                break;
            }
        }
        larkContainer.Controls.Add(lb);
    }

    /// <summary>
    /// 初始化下拉功能
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_ComboBox(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a drop-down recorded as type 1 and reads its ComboBoxItem children up to the
        // ComboBox end tag. Each item's Content is both text and value, so the saved value is the
        // visible text. Any item with a non-empty IsSelected attribute, even "False", becomes the
        // selection, and a later one replaces an earlier one.
        DropDownList ddl = new DropDownList();
        ddl.ID = xaml.GetAttribute("xName");
        ControlList.Add(new LControl(ddl.ID, 1));    //把下拉类型工作添加添加到控件组中
        if (int.Parse(txtWorkFLowType.Text) == 1)
            SetControlReadonly(ddl);
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.EndElement && xaml.LocalName == "ComboBox")
            {
                break;
            }
            if (xaml.LocalName == "ComboBoxItem")
            {
                ListItem li = new ListItem(xaml.GetAttribute("Content"), xaml.GetAttribute("Content"));
                if (!String.IsNullOrEmpty(xaml.GetAttribute("IsSelected")))//下拉列表的默认选项
                {
                    ddl.ClearSelection();
                    li.Selected = true;
                }
                ddl.Items.Add(li);
            }
        }
        larkContainer.Controls.Add(ddl);
    }

    /// <summary>
    /// 初始化文本功能
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_TextBox(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        // Builds a text box recorded as type 2 from Text, the alignment class, Width, Height and
        // AcceptsReturn. Width and Height must be whole numbers: "120.5" fails int.Parse, the
        // exception is swallowed and the size stays unset. AcceptsReturn equal to true in any case
        // switches the box to multi-line.
        TextBox tb = new TextBox();
        tb.ID = xaml.GetAttribute("xName");
        tb.Text = xaml.GetAttribute("Text");
        if (!string.IsNullOrEmpty(xaml.GetAttribute("HorizontalAlignment")))
        {
            if (xaml.GetAttribute("HorizontalAlignment") == "Center")
                tb.CssClass = "labelcenter";
            else if (xaml.GetAttribute("HorizontalAlignment") == "Right")
                tb.CssClass = "labelright";
        }
        ControlList.Add(new LControl(tb.ID, 2));
        if (int.Parse(txtWorkFLowType.Text) == 1)
            SetControlReadonly(tb);
        if (!string.IsNullOrEmpty(xaml.GetAttribute("Width")))
        {
            try
            {
                tb.Width = int.Parse(xaml.GetAttribute("Width"));
            }
            catch { }
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("Height")))
        {
            try
            {
                tb.Height = int.Parse(xaml.GetAttribute("Height"));
            }
            catch { }
        }
        if (!string.IsNullOrEmpty(xaml.GetAttribute("AcceptsReturn")) && xaml.GetAttribute("AcceptsReturn").ToLower() == "true")
        {
            tb.TextMode = TextBoxMode.MultiLine;
        }

        larkContainer.Controls.Add(tb);
    }

    /// <summary>
    /// 初始化格子功能
    /// 实现原则：1采用一行一行分离法。在发现新对象时，添加新控件到指定位置和格数。
    /// 在尾部时添加结尾控件。
    /// </summary>
    /// <param name="xaml"></param>
    /// <param name="larkContainer"></param>
    public void initFormContent_Grid(XmlReader xaml, HtmlGenericControl larkContainer)
    {
        //表格结构
        Table sTable = new Table();
        // Converts a XAML Grid, read up to its end tag, into an HTML table. RowDefinition elements
        // are counted, and that many rows are created at the first Border, so row definitions must
        // come before the cells. Each Border becomes a cell placed by Grid.Row and Grid.Column. A
        // cell whose row number has no created row is dropped when rows are filled.
        sTable.BorderWidth = 0;
        sTable.CellPadding = 0;
        sTable.CellSpacing = 0;
        sTable.Width = Unit.Percentage(100);
        //表格容器
        List<LarkTableRow> lTableRows = new List<LarkTableRow>();
        //cell结构
        List<LarkTableCell> lTableCells = new List<LarkTableCell>();
        //格子边框宽度
        int iBorderWidth = 0;
        //创建新表格
        int iRowCount = 0;//记录行列式
        while (xaml.Read())
        {
            if (xaml.NodeType == XmlNodeType.EndElement && xaml.LocalName == "Grid")
            {
                break;
            }

            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "RowDefinition")
            {
                iRowCount++;
            }
            else if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "ColumnDefinition")
            {
            }
            else if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "GridSplitter")
            {
                //分离条。    
            }
            else if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "Border")
            {
                if (lTableRows.Count == 0)
                {
                    for (int i = 0; i < iRowCount; i++)
                    {
                        lTableRows.Add(new LarkTableRow(i, new TableRow()));
                    }
                }
                //每个格子结构
                TableCell tcCell = new TableCell();
                HtmlGenericControl divCell = new HtmlGenericControl();
                // All four position and span attributes must be present integers; a missing one
                // makes int.Parse throw.
                int iRowSpan = int.Parse(xaml.GetAttribute("Grid.RowSpan"));
                int iColumnSpan = int.Parse(xaml.GetAttribute("Grid.ColumnSpan"));
                int iRowNumber = int.Parse(xaml.GetAttribute("Grid.Row"));
                int iColumnNumber = int.Parse(xaml.GetAttribute("Grid.Column"));
                if (iRowSpan > 1)
                {
                    tcCell.RowSpan = iRowSpan;
                }
                // XAML column spans are halved and rounded up: 3 gives (3+1)/2 = 2, 5 gives 3, and
                // 2 gives 1.
                if (iColumnSpan > 1)
                {
                    tcCell.ColumnSpan = (iColumnSpan + 1) / 2;
                }

                // The border width is the first character of BorderThickness on the first Border
                // that yields a number: "2,2,2,2" gives 2, but "10" gives 1. Once found, it is
                // reused for later cells. A zero or non-digit first character leaves it at 0, so
                // the next Border tries again.
                if (iBorderWidth == 0)
                {
                    //获取格子默认宽度
                    string strWidth = xaml.GetAttribute("BorderThickness");
                    if (!string.IsNullOrEmpty(strWidth))
                    {
                        strWidth = strWidth.Substring(0, 1);
                        try
                        {
                            iBorderWidth = int.Parse(strWidth);
                            tcCell.BorderWidth = iBorderWidth;
                        }
                        catch { }
                    }
                }
                else
                {
                    tcCell.BorderWidth = iBorderWidth;
                }

                // Reads forward to Border.BorderBrush for the cell's border colour, using the same
                // alpha-dropping conversion as TextBlock.
                while (xaml.Read())
                {
                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "Border.BorderBrush")
                    {
                        while (xaml.Read())
                        {
                            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                            {
                                string strColor = "#" + xaml.GetAttribute("Color").Substring(3);
                                tcCell.BorderColor = ColorTranslator.FromHtml(strColor);
                                break;
                            }
                        }
                        break;
                    }
                }

                // Then reads forward to the cell's StackPanel, skips its background brush, and
                // reaches its WrapPanel. ReadInnerXml returns the WrapPanel's content and moves
                // the outer reader past it. The content is re-wrapped and read with its own
                // reader, so the builders below cannot run past the cell.
                while (xaml.Read())
                {
                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "StackPanel")//开始一组firstcell
                    {
                        while (xaml.Read())
                        {
                            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "StackPanel.Background")
                            {
                                while (xaml.Read())
                                {
                                    if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                                    {
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        while (xaml.Read())
                        {
                            if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "WrapPanel")
                            {
                                XmlReaderSettings settings = new XmlReaderSettings();
                                settings.ConformanceLevel = ConformanceLevel.Fragment;
                                settings.IgnoreWhitespace = true;
                                settings.IgnoreComments = true;
                                XmlReader readercontent = XmlReader.Create(new StringReader("<WrapPanel>" + xaml.ReadInnerXml() + "</WrapPanel>"), settings);
                                while (readercontent.Read())
                                {
                                    if (readercontent.NodeType == XmlNodeType.Element && readercontent.LocalName == "WrapPanel.Background")
                                    {
                                        while (readercontent.Read())
                                        {
                                            if (readercontent.NodeType == XmlNodeType.Element && readercontent.LocalName == "SolidColorBrush")
                                            {
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                // Children are built into divCell, with nested Grids handled
                                // recursively. Controls recorded here join the same ControlList,
                                // so they are saved like top-level ones.
                                while (readercontent.Read())
                                {

                                    if (readercontent.NodeType == XmlNodeType.Element)
                                    {
                                        if (readercontent.LocalName == "TextBlock")
                                        {
                                            initFormContent_TextBlock(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "ComboBox")
                                        {
                                            initFormContent_ComboBox(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "TextBox")
                                        {
                                            initFormContent_TextBox(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "HyperlinkButton")
                                        {
                                            initFormContent_HyperlinkButton(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "DatePicker")
                                        {
                                            initFormContent_DatePicker(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "CheckBox")
                                        {
                                            initFormContent_CheckBox(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "RadioButton")
                                        {
                                            initFormContent_RadioButton(readercontent, divCell);
                                        }
                                        else if (readercontent.LocalName == "Grid")//处理嵌套的网格结构。
                                        {
                                            initFormContent_Grid(readercontent, divCell);
                                        }
                                    }
                                }
                                tcCell.Controls.Add(divCell);
                                break;
                            }
                        }
                        //受限节点结束。
                        break;
                    }
                }
                //只需处理行域移动，不存在列域分列问题。margin内置其中。
                lTableCells.Add(new LarkTableCell(iRowNumber, iColumnNumber, tcCell));
            }
        }
        // CellSort orders cells by row and then column, so each row receives its cells left to
        // right; a row takes only cells with its own row number.
        lTableCells = CellSort(lTableCells);
        foreach (LarkTableRow ltr in lTableRows)
        {
            foreach (LarkTableCell ltc in lTableCells)
            {
                if (ltc.RowNumber == ltr.RowNumber)
                {
                    ltr.RowContent.Controls.Add(ltc.CellContent);
                }
            }
        }
        foreach (LarkTableRow ltr in lTableRows)
        {
            sTable.Rows.Add(ltr.RowContent);
        }
        larkContainer.Controls.Add(sTable);
    }

    /// <summary>
    /// 在规定控件中根据权限设置控件是否可写
    /// </summary>
    /// <param name="control"></param>
    public bool SetControlReadonly(WebControl control)
    {
        // 下拉框、时间框有网页技术限制，不能设置只读（Attritube ReadOnly失效），只能设置disable。
        LControl lcontrol = ControlAccessList.Where(n => n.ControlID == control.ID).FirstOrDefault();
        // In type-1 workflows, a control whose ControlAccessList entry has CanAccess stays
        // editable and the method returns true. Any other control, including one without an entry,
        // gets the txtreadonly class and readonly attribute. Drop-downs, radio buttons and check
        // boxes are also disabled, and false is returned. Browsers do not post disabled inputs, so
        // those keep the value set on the server when the form is saved.
        if (lcontrol != null)
        {
            if (!lcontrol.CanAccess)
            {
                control.CssClass = "txtreadonly";
                control.Attributes.Add("readonly", "true");
                if (control is DropDownList)
                {
                    DropDownList dl = control as DropDownList;
                    dl.Enabled = false;
                }
                else if (control is RadioButton)
                {
                    RadioButton rb = control as RadioButton;
                    rb.Enabled = false;
                }
                else if (control is CheckBox)
                {
                    CheckBox cb = control as CheckBox;
                    cb.Enabled = false;
                }
                return false;
            }
            return true;
        }
        else
        {
            control.CssClass = "txtreadonly";
            control.Attributes.Add("readonly", "true");
            if (control is DropDownList)
            {
                DropDownList dl = control as DropDownList;
                dl.Enabled = false;
            }
            else if (control is RadioButton)
            {
                RadioButton rb = control as RadioButton;
                rb.Enabled = false;
            }
            else if (control is CheckBox)
            {
                CheckBox cb = control as CheckBox;
                cb.Enabled = false;

            }
            return false;
        }
    }

    /// <summary>
    /// Orders cells by row number, then column number; LINQ orderby is stable, so ties keep their
    /// input order.
    /// </summary>
    private List<LarkTableCell> CellSort(List<LarkTableCell> cList)
    {
        List<LarkTableCell> newList = (from c in cList orderby c.RowNumber, c.ColumnNumber select c).ToList();
        return newList;
    }

    /// <summary>
    /// Server validation for the type-2 submit: it passes only when a responsible is selected in
    /// dropResponsible2.
    /// </summary>
    protected void checkSubmit(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropResponsible2.SelectedValue) ? false : true;
    }

    /// <summary>
    /// Server validation for the type-1 next step: both a next step and a responsible must be
    /// selected. An empty dropResponsible, as left by a step with no users, fails it.
    /// </summary>
    protected void checkNext(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(dropStep.SelectedValue) || string.IsNullOrEmpty(dropResponsible.SelectedValue))
        {
            e.IsValid = false;
            return;
        }
        e.IsValid = true;
    }

    /// <summary>
    /// Guard for the handlers that change a work. The hidden work ID must be non-empty and equal to
    /// the id in the query string, stepid must be present, and that WorkStep row must name the
    /// session user as Responsible. Any other case returns false.
    /// </summary>
    private bool IsStepResponsible(string workID)
    {
        if (string.IsNullOrEmpty(workID) || workID != Request.QueryString["id"] || string.IsNullOrEmpty(Request.QueryString["stepid"]))
            return false;
        WorkStep ws = new WorkStep();
        ws.WorkID = workID;
        ws.StepID = Request.QueryString["stepid"];
        ProcessWorkStepFind wsFind = new ProcessWorkStepFind();
        wsFind.WorkStep = ws;
        wsFind.Invoke();
        return wsFind.IsFound && wsFind.WorkStep.Responsible == Session["oaUserID"].ToString();
    }

    /// <summary>
    /// Removes the whole work and reloads the parent when the session user is the step's
    /// Responsible; otherwise the postback does nothing.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (!IsStepResponsible(hidWorkID.Value))
            return;
        Work work = new Work();
        work.WorkID = hidWorkID.Value;
        ProcessWorkRemove pWorkRemove = new ProcessWorkRemove();
        pWorkRemove.Work = work;
        pWorkRemove.Invoke();
        Response.Write("<script language='javascript'>parent.location.href='ApprovalWork.aspx'</script>");
    }
}
