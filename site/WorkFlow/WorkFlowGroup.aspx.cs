/*
 * Shows the workflow groups as a list of links along with the create buttons the user's rights
 * allow. On the first request Page_Load localizes labels and button text, hides buttons according
 * to bit flags in Session["WFRight"], then fetches all groups with ProcessWorkFlowGroupFindAll and
 * writes one list item per group into ulFormGroup. The two click handlers only register a startup
 * script that calls a client-side function.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using System.Data;
using FenlaNor.Common;
    public class WorkFlow_WorkFlowGroup : System.Web.UI.Page
    {
        protected Label lblFormDesign;
        protected Label lblFlowDesign;
        protected Label lblWorkFlowGroups;
        protected HtmlGenericControl ulFormGroup;
        protected Button btnNewGroup;
        protected Button btnNewWorkFlow;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //语言设定
            if (!IsPostBack)
            {
                int lang;
                try
                {
                    // Any exception from a missing or non-numeric session value lands in the catch
                    // and selects the fallback 3.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
                }
                UIMessageManager uiMsg = UIMessageManager.getInstance();
                lblFormDesign.Text = uiMsg.get(lang, "common.workflow.FormDesign");
                lblFlowDesign.Text = uiMsg.get(lang, "common.workflow.FlowDesign");
                lblWorkFlowGroups.Text = uiMsg.get(lang, "common.workflow.WorkFlowGroup");




                btnNewGroup.Text = uiMsg.get(lang, "common.workflow.NewGroup");
                btnNewWorkFlow.Text = uiMsg.get(lang, "common.workflow.NewWorkFlow");


                // Missing or zero rights hide both buttons; otherwise each button stays visible
                // only when WFRight ANDed with its single-bit mask is nonzero, so a value carrying
                // only the group mask's bit shows New Group and hides New WorkFlow.
                if (Session["WFRight"] == null || Int32.Parse(Session["WFRight"].ToString()) == 0)
                {
                    btnNewGroup.Visible = false;
                    btnNewWorkFlow.Visible = false;
                }
                else
                {
                    if ((Int32.Parse(Session["WFRight"].ToString())
                        & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        btnNewGroup.Visible = false;
                    }

                    if ((Int32.Parse(Session["WFRight"].ToString())
                        & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        btnNewWorkFlow.Visible = false;
                    }
                }

                string output="";

                ProcessWorkFlowGroupFindAll oProcessWorkFlowGroupFindAll = new FenlaNor.BusinessLogic.ProcessWorkFlowGroupFindAll();
                oProcessWorkFlowGroupFindAll.Invoke();
                DataSet ds = oProcessWorkFlowGroupFindAll.ResultSet;
                // ulFormGroup is written only when rows exist, so an empty result leaves its
                // markup as declared.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The system preset group appears under the localized Ungrouped caption
                        // instead of its stored name, while other names are HTML-encoded; every
                        // link opens WorkFlowList.aspx in the frmCommon frame with the group ID
                        // and type 2.
                        if (bool.Parse(dr["SystemPreset"].ToString()))
                        {
                            output += "<li><a href=WorkFlowList.aspx?id=" + dr["WorkFlowGroupID"].ToString() + "&type=" + 2.ToString() + " target='frmCommon'>"+uiMsg.get(lang, "common.workflow.Ungrouped")+"</a></li>";
                        }
                        else
                        {
                            output += "<li><a href=WorkFlowList.aspx?id=" + dr["WorkFlowGroupID"].ToString() + "&type=" + 2.ToString() + " target='frmCommon'>" + HttpUtility.HtmlEncode(dr["WorkFlowGroupName"].ToString()) + "</a></li>";
                        }
                    }
                    this.ulFormGroup.InnerHtml = output;
                }

            }

        }
        protected void btnNewGroup_Click(object sender, EventArgs e)
        {
            if (this.IsValid)
            {
                // Both handlers register under the same key, and the emitted script calls the
                // client function when the posted-back page loads in the browser.
                ClientScript.RegisterStartupScript(ClientScript.GetType(), "myscript", "<script>" + "NewGroupClick();" + "</script>");
            }
        }
        protected void btnNewWorkFlow_Click(object sender, EventArgs e)
        {
            if (this.IsValid)
            {
                ClientScript.RegisterStartupScript(ClientScript.GetType(), "myscript", "<script>" + "NewWorkFlowClick();" + "</script>");
            }
        }
    }
