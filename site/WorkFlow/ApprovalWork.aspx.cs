/*
 * Lists the work items whose step has the signed-in user as responsible person, and prepares
 * hidden fields for one selected item. On the first request Page_Load localizes the labels, runs a
 * ProcessWorksFind search filtered on the session user, builds the grid columns through
 * GridViewInit and binds the result. gridviewWork_RowDataBound then hides the two ID columns and
 * makes each data row call the client WorkEdit function when clicked. A query-string id copies the
 * matching row's IDs into the hidden text boxes, and a mid value marks messages as read.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;


    public class WorkFlow_ApprovalWork : System.Web.UI.Page
    {
        protected TextBox txtWorkID;
        protected TextBox txtWorkFlowID;
        protected TextBox txtStepID;
        protected Label lblApprovalWork;
        protected Label lblWorkInitiatedByMe;
        protected Label lblApprovedWork;
        protected GridView gridviewWork;
        protected Label lblDataNotFound;
        protected HtmlGenericControl divNodata;
        protected AjaxControlToolkit.TabPanel tpWorkList;
        protected AjaxControlToolkit.TabPanel tpWorkInfo;
        protected AjaxControlToolkit.TabContainer TabContainer1;
        protected ScriptManager ScriptManager1;
        protected HtmlForm form1;

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first request; nothing here is rebuilt on
            // postbacks.
            if (!IsPostBack)
            {

                int lang;
                try
                {
                    // A missing session value throws a NullReferenceException and a non-numeric
                    // one a FormatException, and the bare catch turns either into the fallback 3;
                    // values outside the short range also fall back.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
                }
                UIMessageManager uiMsg = UIMessageManager.getInstance();
                lblWorkInitiatedByMe.Text = uiMsg.get(lang, "common.workflow.WorkInitiatedByMe");
                lblApprovalWork.Text = uiMsg.get(lang, "common.workflow.ApprovalWork");
                lblApprovedWork.Text = uiMsg.get(lang, "common.workflow.ApprovalRecord");
                
                tpWorkList.HeaderText = uiMsg.get(lang, "common.workflow.WorkList");
                tpWorkInfo.HeaderText = uiMsg.get(lang, "common.workflow.WorkInfo");
                lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                divNodata.Visible = false;

                // The ID boxes are hidden with inline CSS instead of Visible=false, so they are
                // still rendered into the page markup.
                this.txtWorkID.Attributes.Add("style", "display:none");
                this.txtWorkFlowID.Attributes.Add("style", "display:none");
                this.txtStepID.Attributes.Add("style", "display:none");

                //初始化要审批的工作流
                WorkStep oWorkStep = new FenlaNor.Common.WorkStep();
                // The WorkStep acts as the search criterion, with its Responsible set to the
                // session user ID.
                oWorkStep.Responsible = Session["oaUserID"].ToString();

                ProcessWorksFind oProcessWorksFind = new FenlaNor.BusinessLogic.ProcessWorksFind();
                oProcessWorksFind.WorkType = 2;
                oProcessWorksFind.WorkStep = oWorkStep;

                oProcessWorksFind.Invoke();

                // IsFound and ResultSet are read only after Invoke has run the search.
                if (oProcessWorksFind.IsFound)
                {
                    divNodata.Visible = false;
                    // Columns are added before DataSource and DataBind so the bound rows use them,
                    // and DataKeyNames set to WorkID lets RowDataBound read each row's WorkID from
                    // DataKeys by row index.
                    this.GridViewInit(uiMsg, lang);
                    gridviewWork.DataSource = oProcessWorksFind.ResultSet;
                    gridviewWork.DataKeyNames = new string[] { "WorkID" };
                    gridviewWork.DataBind();
                }
                else
                {
                    // Binding with no data source leaves the grid empty, and the no-data block is
                    // shown instead.
                    gridviewWork.DataBind();
                    divNodata.Visible = true;
                }
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    txtWorkID.Text = Request.QueryString["id"].ToString();
                    if (oProcessWorksFind.IsFound)
                    {
                        // Rows are matched by comparing WorkID as strings, and the first match
                        // fills WorkFlowID and StepID and ends the loop; with no match, or when
                        // nothing was found, those two boxes stay empty while txtWorkID still
                        // holds the id.
                        foreach (DataRow oDataRow in oProcessWorksFind.ResultSet.Tables[0].Rows)
                        {
                            if (oDataRow["WorkID"].ToString() == Request.QueryString["id"].ToString())
                            {
                                txtWorkFlowID.Text = oDataRow["WorkFlowID"].ToString();
                                txtStepID.Text = oDataRow["StepID"].ToString();
                                break;
                            }
                        }
                    }

                    //如果页面id不为空,设置这条消息已读
                    if (!string.IsNullOrEmpty(Request.QueryString["mid"]))
                    {
                        // This check sits inside the id branch, so a mid without an id is ignored;
                        // the whole mid string is passed as MessageIDs, stamped read at the
                        // server's local time.
                        ProcessMessageBatchRead oProcessMessagesRead = new ProcessMessageBatchRead();
                        oProcessMessagesRead.MessageIDs = Request.QueryString["mid"];
                        Message oMessage = new Message();
                        oMessage.IsRead = true;
                        oMessage.ReadTime = DateTime.Now;
                        oProcessMessagesRead.Message = oMessage;
                        oProcessMessagesRead.Invoke();
                    }

                }

            }
        }

        /// <summary>
        /// 初始化GridView列
        /// </summary>
        /// <param name="uiMsg"></param>
        /// <param name="lang"></param>
        private void GridViewInit(UIMessageManager uiMsg,int lang)
        {
            // WorkFlowID and StepID get no header text because RowDataBound hides them; they exist
            // so each row's cells carry the two IDs for the click script.
            System.Web.UI.WebControls.BoundField workflowid = new System.Web.UI.WebControls.BoundField();
            workflowid.DataField = "WorkFlowID";
            System.Web.UI.WebControls.BoundField stepid = new System.Web.UI.WebControls.BoundField();
            stepid.DataField = "StepID";
            System.Web.UI.WebControls.BoundField WorkNo = new System.Web.UI.WebControls.BoundField();
            WorkNo.HeaderText = uiMsg.get(lang, "common.administrative.DocumentNo");
            WorkNo.DataField = "WorkNo";
            System.Web.UI.WebControls.BoundField WorkFlowName = new System.Web.UI.WebControls.BoundField();
            WorkFlowName.HeaderText = uiMsg.get(lang, "common.workflow.WorkFlowName");
            WorkFlowName.DataField = "WorkFlowName";
            System.Web.UI.WebControls.BoundField FormVersion = new System.Web.UI.WebControls.BoundField();
            FormVersion.HeaderText = uiMsg.get(lang, "common.workflow.FormVersion");
            FormVersion.DataField = "FormVersion";
            // Status and current step use GridViewItemTemplate, built from a field name and the
            // language, so their cells come from that template instead of a plain bound value.
            System.Web.UI.WebControls.TemplateField WorkStatus = new System.Web.UI.WebControls.TemplateField();
            WorkStatus.HeaderText = uiMsg.get(lang, "common.workflow.WorkStatus");
            WorkStatus.ItemTemplate = new GridViewItemTemplate("WorkStatus",lang);
            System.Web.UI.WebControls.BoundField CreatorName = new System.Web.UI.WebControls.BoundField();
            CreatorName.HeaderText = uiMsg.get(lang, "common.workflow.Sponsor");
            CreatorName.DataField = "CreatorName";
            System.Web.UI.WebControls.BoundField CreateTime = new System.Web.UI.WebControls.BoundField();
            CreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
            CreateTime.DataField = "CreateTime";
            System.Web.UI.WebControls.TemplateField StepName = new System.Web.UI.WebControls.TemplateField();
            StepName.HeaderText = uiMsg.get(lang, "common.workflow.CurrentStep");
            StepName.ItemTemplate = new GridViewItemTemplate("StepName",lang);


           

            // Add order fixes column positions: RowDataBound expects WorkFlowID at index 0 and
            // StepID at index 1, and StepName is added before CreateTime, so it displays ahead of
            // the creation time.
            gridviewWork.Columns.Add(workflowid);
            gridviewWork.Columns.Add(stepid);
            gridviewWork.Columns.Add(WorkNo);
            gridviewWork.Columns.Add(WorkFlowName);
            gridviewWork.Columns.Add(FormVersion);
            gridviewWork.Columns.Add(WorkStatus);
            gridviewWork.Columns.Add(CreatorName);
            gridviewWork.Columns.Add(StepName);
            gridviewWork.Columns.Add(CreateTime);

        }


        /// <summary>
        /// Runs for every row the grid binds, header and footer included; the hiding classes are
        /// reapplied on each call, while the script attributes go only on data rows.
        /// </summary>
        protected void gridviewWork_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            /*隐藏列*/
            this.gridviewWork.Columns[0].HeaderStyle.CssClass = "hidden";
            this.gridviewWork.Columns[0].ItemStyle.CssClass = "hidden";
            this.gridviewWork.Columns[0].FooterStyle.CssClass = "hidden";

            this.gridviewWork.Columns[1].HeaderStyle.CssClass = "hidden";
            this.gridviewWork.Columns[1].ItemStyle.CssClass = "hidden";
            this.gridviewWork.Columns[1].FooterStyle.CssClass = "hidden";


            //判断RowType是否是DataRow，是则执行以下代码
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                // The mouseover handler saves the row's current background in the page-global
                // variable c so that mouseout can restore it.
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
                // A click calls WorkEdit with WorkID from DataKeys and WorkFlowID and StepID from
                // the text of hidden cells 0 and 1; for example a row with WorkID 15, WorkFlowID 4
                // and StepID 2 produces WorkEdit('15','4','2').
                e.Row.Attributes.Add("onclick", "javascript:WorkEdit('" + gridviewWork.DataKeys[e.Row.RowIndex].Value + "','" + e.Row.Cells[0].Text + "','" + e.Row.Cells[1].Text + "')");
            }
        }

    }
