/*
 * Lists the works the signed-in user has started in a grid whose rows open a work when clicked.
 * Page_Load does its work only on the first request. It picks the UI language from the session,
 * localizes the labels, and queries works of the Initiate type for the session user. When works
 * are found, it builds the grid columns through GridViewInit before binding. An optional id query
 * value preselects a work by filling two hidden text boxes, and an optional mid value marks
 * messages as read. gridviewWork_RowDataBound then hides the first column and attaches hover and
 * click scripts to each data row.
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
public partial class WorkFlow_MyWork : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            // A missing session value throws on ToString and a non-numeric one throws in
            // Int16.Parse; in either case the catch falls back to Simplified Chinese.
            try
            {
                currentLanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = (int)CurrentLanguage.ChineseSimplified;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblWorkInitiatedByMe.Text = uiMsg.get(currentLanguage, "common.workflow.WorkInitiatedByMe");
            lblApprovalWork.Text = uiMsg.get(currentLanguage, "common.workflow.ApprovalWork");
            lblApprovedWork.Text = uiMsg.get(currentLanguage, "common.workflow.ApprovalRecord");

            tpWorkList.HeaderText = uiMsg.get(currentLanguage, "common.workflow.WorkList");
            tpWorkInfo.HeaderText = uiMsg.get(currentLanguage, "common.workflow.WorkInfo");

            lblDataNotFound.Text = uiMsg.get(currentLanguage, "common.message.NoDataFound");
            divNodata.Visible = false;

            // The two boxes are hidden by inline style rather than Visible=false, so they are
            // still rendered and their values reach the browser.
            txtWorkID.Attributes.Add("style", "display:none");
            txtWorkFlowID.Attributes.Add("style", "display:none");

            Work tWork = new Work();
            tWork.Creator = Session["oaUserID"].ToString();
            ProcessWorksFind pWorksFind = new ProcessWorksFind();
            pWorksFind.WorkType = (int)WorkType.Initiate;
            pWorksFind.Work = tWork;
            pWorksFind.Invoke();
            // GridViewInit is called only when rows exist, so the grid gets its columns only in
            // that case. The empty branch still calls DataBind and shows the no-data panel.
            if (pWorksFind.IsFound)
            {
                divNodata.Visible = false;
                GridViewInit(uiMsg, currentLanguage);

                gridviewWork.DataSource = pWorksFind.ResultSet;
                gridviewWork.DataKeyNames = new string[] { "WorkID" };
                gridviewWork.DataBind();
            }
            else
            {
                gridviewWork.DataBind();
                divNodata.Visible = true;

            }

            // With ?id=W1, W1 goes into txtWorkID and the loop looks for the row whose WorkID
            // equals W1 to copy its WorkFlowID. If no row matches, or nothing was found,
            // txtWorkFlowID stays empty.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                txtWorkID.Text = Request.QueryString["id"];
                if (pWorksFind.IsFound)
                {
                    foreach (DataRow dr in pWorksFind.ResultSet.Tables[0].Rows)
                    {                       
                        if (dr["WorkID"].ToString() == Request.QueryString["id"])
                        {
                            txtWorkFlowID.Text = dr["WorkFlowID"].ToString();
                            break;
                        }
                            
                    }

                }

                // mid is passed unchanged as the MessageIDs of a batch read. The Message object
                // carries the values to write: IsRead true and the current time.
                if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
                {
                    ProcessMessageBatchRead pMsgBatchRead = new ProcessMessageBatchRead();
                    pMsgBatchRead.MessageIDs = Request.QueryString["mid"];
                    Message msg = new Message();
                    msg.IsRead = true;
                    msg.ReadTime = DateTime.Now;
                    pMsgBatchRead.Message = msg;
                    pMsgBatchRead.Invoke();
                }              
            }
        }
    }

    /// <summary>
    /// Builds the seven grid columns in display order. The WorkFlowID column must stay first,
    /// because gridviewWork_RowDataBound hides column 0 and reads Cells[0] as the workflow ID.
    /// WorkStatus is shown through a template built for the given language instead of a plain bound
    /// field.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bfWorkFlowID = new BoundField();
        bfWorkFlowID.DataField = "WorkFlowID";

        BoundField bfWorkNo = new BoundField();
        bfWorkNo.HeaderText = uiMsg.get(lang, "common.administrative.DocumentNo");
        bfWorkNo.DataField = "WorkNo";

        BoundField bfWorkFlowName = new BoundField();
        bfWorkFlowName.HeaderText = uiMsg.get(lang, "common.workflow.WorkFlowName");
        bfWorkFlowName.DataField = "WorkFlowName";

        BoundField bfFormVersion = new BoundField();
        bfFormVersion.HeaderText = uiMsg.get(lang, "common.workflow.FormVersion");
        bfFormVersion.DataField = "FormVersion";

        TemplateField tfWorkStatus = new TemplateField();
        tfWorkStatus.HeaderText = uiMsg.get(lang, "common.workflow.WorkStatus");
        tfWorkStatus.ItemTemplate = new GridViewItemTemplate("WorkStatus", lang);

        BoundField bfCreator = new BoundField();
        bfCreator.HeaderText = uiMsg.get(lang, "common.workflow.Sponsor");
        bfCreator.DataField = "CreatorName";

        BoundField bfCreateTime = new BoundField();
        bfCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bfCreateTime.DataField = "CreateTime";

        gridviewWork.Columns.Add(bfWorkFlowID);
        gridviewWork.Columns.Add(bfWorkNo);
        gridviewWork.Columns.Add(bfWorkFlowName);
        gridviewWork.Columns.Add(bfFormVersion);
        gridviewWork.Columns.Add(tfWorkStatus);
        gridviewWork.Columns.Add(bfCreator);
        gridviewWork.Columns.Add(bfCreateTime);
    }
    /// <summary>
    /// Runs for every row the grid binds, so the CSS class on column 0 is set again for each row.
    /// The column is hidden by class instead of removed, which keeps the cell text available for
    /// the click script. For data rows, the click calls the page script WorkEdit with the row's
    /// WorkID data key and the WorkFlowID from cell 0. The hover handlers keep the old background
    /// in the variable c and restore it on mouseout.
    /// </summary>
    protected void gridviewWork_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        gridviewWork.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewWork.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewWork.Columns[0].FooterStyle.CssClass = "hidden";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:WorkEdit('" + gridviewWork.DataKeys[e.Row.RowIndex].Value + "','" + e.Row.Cells[0].Text + "')");
        }
    }
}
