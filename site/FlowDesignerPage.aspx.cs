/*
 * Loads and saves a workflow's XML content through hidden fields, keyed by the id query-string
 * value. On first load a find process fills a WorkFlow object in place, and its content and status
 * are copied into xmlstr and hidstatus. On upload the same find runs again so that a published
 * workflow is left unchanged. Otherwise the posted XML is written back through a modify process.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class FlowDesignerPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            WorkFlow workFlow = new WorkFlow();
            workFlow.WorkFlowID = Request.QueryString["id"];
            ProcessWorkFlowFind process = new ProcessWorkFlowFind();
            process.WorkFlow = workFlow;
            process.Invoke();

            if (process.IsWorkFlowFound)
            {
                this.xmlstr.Value = workFlow.WorkFlowContent;
                this.hidstatus.Value = workFlow.WorkFlowStatus.ToString();
            }
            else 
            {
                // When nothing is found, the XML field is cleared and hidstatus keeps its value
                // from the markup.
                this.xmlstr.Value = "";
            }
        }
    }
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            WorkFlow workFlow = new WorkFlow();

            workFlow.WorkFlowID = Request.QueryString["id"];
            ProcessWorkFlowFind processFind = new ProcessWorkFlowFind();
            processFind.WorkFlow = workFlow;
            processFind.Invoke();
            //published flow and processes should not be modified
            if (processFind.IsWorkFlowFound && workFlow.WorkFlowStatus == (int)WorkFlow.WorkFlowStatusEnum.Published)
            {
                // A published workflow's upload is dropped without any message. A workflow that is
                // not found is not blocked and still reaches the modify step.
                return;
            }

            // A fresh object is used, so the modify process receives only the ID and the posted
            // XML, not the fields loaded by the find.
            workFlow = new WorkFlow();
            ProcessWorkFlowContentModify process = new ProcessWorkFlowContentModify();
            process.WorkFlow = workFlow;
            workFlow.WorkFlowID = Request.QueryString["id"];
            workFlow.WorkFlowContent = this.xmlstr.Value;
            process.Invoke();
        }
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        if (IsValid)
            Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
