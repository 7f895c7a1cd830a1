using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class WorkFlow_WorkEdit
{
    /// <summary>
    /// Page_Load rebuilds the form's controls on every request, but finds the step's field rights
    /// (ControlAccessList) on the first request only; on a postback every field would come back
    /// read-only and disabled, and a disabled check box, radio button or list loses what the user
    /// entered. This gives the postback the same rights the first request had: the start step's
    /// for a new work item, the current step's for its responsible.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        if (IsPostBack)
        {
            ControlAccessList = PostBackControlAccess();
        }
        base.OnLoad(e);
    }

    private List<LControl> PostBackControlAccess()
    {
        string content = null;
        string stepID = null;
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            stepID = Request.QueryString["stepid"];
            if (string.IsNullOrEmpty(stepID))
                return new List<LControl>();
            WorkStep workStep = new WorkStep();
            workStep.WorkID = Request.QueryString["id"];
            workStep.StepID = stepID;
            ProcessWorkStepFind stepFind = new ProcessWorkStepFind();
            stepFind.WorkStep = workStep;
            stepFind.Invoke();
            if (!stepFind.IsFound || stepFind.WorkStep.Responsible != Session["oaUserID"].ToString())
                return new List<LControl>();
            Work work = new Work();
            work.WorkID = Request.QueryString["id"];
            ProcessWorkFind workFind = new ProcessWorkFind();
            workFind.Work = work;
            workFind.Invoke();
            if (workFind.IsFound)
                content = workFind.Work.WorkFlowContent;
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["workflowid"]))
        {
            WorkFlow workFlow = new WorkFlow();
            workFlow.WorkFlowID = Request.QueryString["workflowid"];
            ProcessWorkFlowFind flowFind = new ProcessWorkFlowFind();
            flowFind.WorkFlow = workFlow;
            flowFind.Invoke();
            if (flowFind.IsWorkFlowFound)
                content = flowFind.WorkFlow.WorkFlowContent;
        }
        if (string.IsNullOrEmpty(content))
            return new List<LControl>();

        XmlReaderSettings settings = new XmlReaderSettings();
        settings.ConformanceLevel = ConformanceLevel.Fragment;
        settings.IgnoreWhitespace = true;
        settings.IgnoreComments = true;
        XmlReader reader = XmlReader.Create(new StringReader(content), settings);
        while (reader.Read())
        {
            if (reader.LocalName == "StepPanel")
            {
                LarkStep step = getLarkStepFromContent(reader);
                if (stepID == null ? step.StepType == "StartStep" : step.StepID == stepID)
                    return step.FormControls;
            }
        }
        return new List<LControl>();
    }
}
