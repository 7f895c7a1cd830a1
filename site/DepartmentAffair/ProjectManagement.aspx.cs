/*
 * Lists department projects in a paged grid, filtered by the search text boxes, and lets the user
 * select a project, open its phase settings or delete it. Every refresh goes through GetOAProject,
 * which calls a stored procedure, binds its first result table to the grid and reads the total
 * count from the second. The selected project ID lives in session under a key built from the
 * session ID. Row binding reads that key to highlight a row, while search, view and delete set or
 * clear it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using System.Web.UI.WebControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using System.Data.SqlClient;
public partial class DepartmentAffair_ProjectManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Runs the paged query with filters from the search boxes and rebinds the grid. Every event
    /// handler on this page calls it with type 0.
    /// </summary>
    private DataTable GetOAProject(int iTypeID)
    {
        // Parameter values are passed to the stored procedure by position, so the order of these
        // additions must match its parameter list.
        System.Collections.Generic.List<string> lsData = new System.Collections.Generic.List<string>();
        lsData.Add("-1");
        lsData.Add(UserRightFacade.GetUserIDFromTicket(Request.Cookies));
        lsData.Add(txtProjectID.Text);
        // Title and leader text are trimmed and URL-encoded before being sent.
        lsData.Add(System.Web.HttpUtility.UrlEncode(txtProjectTitle.Text.Trim()));
        lsData.Add(System.Web.HttpUtility.UrlEncode(txtProjectLeader.Text.Trim()));
        lsData.Add(txtStartDate.Text);
        lsData.Add(txtEndDate.Text);
        lsData.Add(txtEndDate.Text);
        lsData.Add(iTypeID.ToString());
        System.Web.Security.FormsAuthenticationTicket Ticket = UserRightFacade.GetTicketFromCookies(Request.Cookies);
        DataSet ds = FenlaNor.DAL.SqlHelper.GetDataSet(FenlaNor.DAL.SqlHelper.GetConnectingString(Ticket), CommandType.StoredProcedure, "P_Dict_DepartOAProject_Pager", lsData.ToArray());
        gridviewCommon.DataSource = ds.Tables[0];
        gridviewCommon.DataBind();
        // The pager labels are filled only when a count row came back and the grid actually
        // renders a bottom pager.
        if (ds.Tables[1].Rows.Count > 0 && gridviewCommon.BottomPagerRow != null)
        {
            Label lblTotalRecords = (Label)gridviewCommon.BottomPagerRow.FindControl("lblTotalRecords");
            Label lblPage = (Label)gridviewCommon.BottomPagerRow.FindControl("lblPage");
            lblTotalRecords.Text = ds.Tables[1].Rows[0]["TotalCount"].ToString();
            // Shows the one-based page, e.g. PageIndex 0 of 3 pages gives "1/3".
            lblPage.Text = (gridviewCommon.PageIndex + 1) + "/" + gridviewCommon.PageCount;
        }

        FenlaNor.WebControl.BaseWebControl.SetGridViewColumnVisible(gridviewCommon, ds.Tables[0], "ProjectTitle");
        return ds.Tables[0];
    }

    /// <summary>
    /// Wires each data row's client-side click and hover scripts, using the row's data key as the
    /// project ID.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes["ondblclick"] = "";
            e.Row.Attributes.Add("onclick", "SelectData(" + gridviewCommon.DataKeys[e.Row.RowIndex].Value.ToString() + ");");
            e.Row.Attributes["onmouseover"] = "moverow(this);";
            e.Row.Attributes["onmouseout"] = "mout(this);";
            string strProjectID = gridviewCommon.DataKeys[e.Row.RowIndex].Value.ToString();
            LinkButton lbtnPhaseSetting = e.Row.FindControl("lbtnPhaseSetting") as LinkButton;
            // The phase-setting link posts to the phase page with this row's project ID in the
            // query string.
            lbtnPhaseSetting.PostBackUrl = "ProjectManagement_PhaseName.aspx?ProjectID=" + strProjectID;

            // Highlights the row whose ID matches the project stored in session by the View
            // command.
            if (Session[Session.SessionID + "DepartOAProject"] != null && Session[Session.SessionID + "DepartOAProject"].ToString() == strProjectID)
            {
                e.Row.Style.Add(System.Web.UI.HtmlTextWriterStyle.BackgroundColor, "#cbcbf7");
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // A new search clears the remembered selection so no row is highlighted.
        Session[Session.SessionID + "DepartOAProject"] = null;
        GetOAProject(0);
    }

    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "View")
        {
            // CommandArgument holds the row index, which is mapped through DataKeys to the project
            // ID stored for highlighting.
            Session[Session.SessionID + "DepartOAProject"] = gridviewCommon.DataKeys[Int32.Parse(e.CommandArgument.ToString())].Value.ToString();
            GetOAProject(0);


            // The first tab's header gets the selected project's title, or empty parentheses when
            // the selected value has no ProjectTitle entry.
            TabContainer1.Tabs[0].HeaderText = "项目(" + (!FenlaNor.Common.Function.GetDataFromDataRow(gridviewCommon.SelectedValue).ContainsKey("ProjectTitle") ? "" : FenlaNor.Common.Function.GetDataFromDataRow(gridviewCommon.SelectedValue)["ProjectTitle"].ToString()) + ")";
            TabContainer1.ActiveTabIndex = 1;
        }
        if (e.CommandName == "DeleteRow")
        {
            int iID = Int32.Parse(gridviewCommon.DataKeys[Int32.Parse(e.CommandArgument.ToString())].Value.ToString());
                       
            FenlaNor.BusinessLogic.OAProject op = OAProjectManagement.GetOAProjectByID(iID);
            string sProjectName = op.ProjectTitle;
            // Only the user recorded as project leader may delete; others get an alert and nothing
            // changes.
            if (op.ProjectLeader != Int64.Parse(UserRightFacade.GetUserIDFromTicket(Request.Cookies)))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alertscript24", "<script>alert('保存失败，原因：只有项目负责人才能删除项目。');</script>");
                return;
            }
            // A project that still has work plan staff assigned is refused until those assignments
            // are cleared.
            if (OAProject_ManagerFacade.HasOAProject_ManagerInThisProject(iID))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alertscript24", "<script>alert('该项目已经分配了工作计划人员信息，请先清空工作计划人员信息，然后再删除该项目。');</script>");
                return;
            }
            int iRtn = OAProjectManagement.DeleteOAProject(iID);
            if (iRtn > 0)
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alertscript34", "<script>alert('项目\"" + System.Web.HttpUtility.JavaScriptStringEncode(sProjectName) + "\"成功删除。');</script>");
                // If the deleted project was the highlighted one, the session value is blanked so
                // no row matches.
                if (iID.ToString() == Convert.ToString(Session[Session.SessionID + "DepartOAProject"]))
                {
                    Session[Session.SessionID + "DepartOAProject"] = "";

                }
                GetOAProject(0);
            }
            // The delete attempt is logged as succeeded or failed, depending on whether any row
            // was deleted.
            Function.LogResultAndOperation(Function.GetEnumDesc(FenlaNor.BusinessLogic.SysLogFacade.SystemLogEvents.E32_DeleteProject), sProjectName, iRtn>0?FenlaNor.BusinessLogic.SysLogFacade.SystemLogEventResults.S1_ActionSucceed:FenlaNor.BusinessLogic.SysLogFacade.SystemLogEventResults.F0_ActionFailed, Request.Cookies);
        }
    }


    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Maps the requested page to a case. For example, with 5 pages a request for index 7 gives
        // 6 >= 5, so "Last" selects index 4, and any index of 0 or below goes to the first page.
        string pageurl = e.NewPageIndex <= 0 ? "First" : ((e.NewPageIndex - 1) >= gridviewCommon.PageCount ? "Last" : "Next");
        switch (pageurl)
        {
            case "First":
                gridviewCommon.PageIndex = 0;
                break;
            case "Last":
                gridviewCommon.PageIndex = gridviewCommon.PageCount - 1;
                break;
            default:
                gridviewCommon.PageIndex = e.NewPageIndex;
                break;
        }
        // The grid is rebound after the page index changes so it shows that page's rows.
        GetOAProject(0);

    }
}
