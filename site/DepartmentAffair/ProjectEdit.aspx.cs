/*
 * Backs a page that creates a new project or edits the one named by the "id" query string. On the
 * first request it fills every label from the language set in session, adds grid columns, and then
 * either prepares an empty form or loads the project, its plans, logs and customers, hiding
 * controls the permission checks do not allow. Later postbacks save or delete the project, page
 * through the log grid, search customers and add a clicked customer through a custom postback
 * argument, or redirect to related pages. Between requests, hidProjectID, txtProjectLeaderHid and
 * lstCustomer hold the state that save and delete read back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Web.Profile;

public partial class DepartmentAffair_ProjectEdit : System.Web.UI.Page, IPostBackEventHandler
{
    // Handle Page_Load event
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on a postback the controls keep their values
        // from view state and only the popup is shown again.
        if (!Page.IsPostBack)
        {
            int LanguageID;
            // If the session has no language or it does not parse, language 3 is used; the other
            // handlers fall back to the same value.
            try
            {
                LanguageID = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                LanguageID = 3;
            }
            UIMessageManager uiMessageMananger = UIMessageManager.getInstance();
            // Random.Next(0, 100) returns 0 to 99, so the check below runs only for 91 to 99,
            // about 9 of every 100 first loads.
            Random rd = new Random();
            int rdnum = rd.Next(0, 100);
            if (rdnum > 90)
            {
                ProcessEndUserFindAll pm = new ProcessEndUserFindAll();
                pm.Invoke();
                int nCount = 0;
                if (pm.IsEndUserFound)
                {
                    // Counts end users whose EndUserStatus is 1; if no end user is found the count
                    // stays 0 and no redirect happens.
                    foreach (DataRow drFind in pm.ResultSet.Tables[0].Rows)
                    {
                        if (int.Parse(drFind["EndUserStatus"].ToString()) == 1)
                        {
                            nCount++;
                        }
                    }
                }
                // With 25 or more such users the request goes to the error page with id 32 instead
                // of showing the form.
                if (nCount >= 25)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + 32.ToString());
                }
            }
            hidTitle.Value = uiMessageMananger.get(LanguageID, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessageMananger.get(LanguageID, "common.message.DeleteWarning");
            hidYes.Value = uiMessageMananger.get(LanguageID, "common.button.OK");
            hidNo.Value = uiMessageMananger.get(LanguageID, "common.button.Cancel");
            lblProjectTitle.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectTitle") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblDepartment.Text = uiMessageMananger.get(LanguageID, "common.administration.Department") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblProjectLeader.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectLeader") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblProjectTeamMembers.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectTeamMember") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblProjectCycle.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectCycle") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblCustomer.Text = uiMessageMananger.get(LanguageID, "common.CRM.Customer") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            lblProjectContent.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectContent") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            Functions.DropDepartmentInit(dropDepartment);
            // Leader and date boxes are read-only in the browser, so their values come from the
            // selection tree and the calendar extenders rather than from typing.
            txtProjectLeader.Attributes.Add("readonly", "true");
            txtStartDate.Attributes.Add("readonly", "true");
            // A new project starts today, in the same yyyy/MM/dd format the calendar extenders and
            // the save handler use.
            txtStartDate.Text = DateTime.Now.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndDate.Attributes.Add("readonly", "true");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            btnSelectCustomer.Value = uiMessageMananger.get(LanguageID, "common.CRM.SelectCustomer");
            btnRemoveCustomer.Text = uiMessageMananger.get(LanguageID, "common.CRM.RemoveCustomer");
            btnOK.Text = uiMessageMananger.get(LanguageID, "common.button.OK");
            lblKeywords.Text = uiMessageMananger.get(LanguageID, "common.label.Keyword") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            btnSearch.Text = uiMessageMananger.get(LanguageID, "common.button.Search");
            lblCustomerNotFound.Text = uiMessageMananger.get(LanguageID, "common.message.NoDataFound");
            lblCustomerList.Text = uiMessageMananger.get(LanguageID, "common.CRM.CustomerList");
            txtKeywords.ToolTip = uiMessageMananger.get(LanguageID, "common.CRM.CustomerName") + "/" + uiMessageMananger.get(LanguageID, "common.CRM.CustomerNumber") + "/" + uiMessageMananger.get(LanguageID, "common.CRM.Abbreviation");
            lblSearch.Text = uiMessageMananger.get(LanguageID, "common.button.Search");
            lblCustomerNotFound.Visible = false;
            lblSelectStaff.Text = uiMessageMananger.get(LanguageID, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = uiMessageMananger.get(LanguageID, "common.mail.SelectByDepartment");
            // The hidden leader box holds the leader's ID, which save stores, while
            // txtProjectLeader shows only the display name.
            txtProjectLeaderHid.Attributes.Add("style", "display:none");
            btnOK2.Value = uiMessageMananger.get(LanguageID, "common.button.OK");
            valrProjectTitle.ErrorMessage = uiMessageMananger.get(LanguageID, "common.message.ProjectNameNeed");
            valrProjectLeader.ErrorMessage = uiMessageMananger.get(LanguageID, "common.message.ProjectLeader");
            btnSave.Text = uiMessageMananger.get(LanguageID, "common.button.Save");
            lblCoDepartments.Text = uiMessageMananger.get(LanguageID, "common.department.CollaborationDepartment") + uiMessageMananger.get(LanguageID, "common.label.Colon");
            btnAddProjectPlan.Text = uiMessageMananger.get(LanguageID, "common.button.AddProjectPlan");
            btnAdjustDegree.Text = uiMessageMananger.get(LanguageID, "common.button.AdjustDegree");
            btnNewProjectLog.Text = uiMessageMananger.get(LanguageID, "common.button.NewProjectLog");
            btnDelete.Value = uiMessageMananger.get(LanguageID, "common.button.Delete");
            // The real delete button is hidden, so a delete starts from the visible btnDelete with
            // the confirmation texts stored in the hidden fields above.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            btnAuthorizedUser.Text = uiMessageMananger.get(LanguageID, "common.button.AuthorizedUser");
            btnProjectProgress.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectProgress");
            valeCoDepartments.ErrorMessage = uiMessageMananger.get(LanguageID, "common.message.MaxLength1000");
            valeProjectTeamMembers.ErrorMessage = uiMessageMananger.get(LanguageID, "common.message.MaxLength1000");
            //config grid view
            GridViewInit(uiMessageMananger, LanguageID);
            // Loads the current user's settings, which decide the name display mode for the tree
            // and leader name and the page size of the log grid.
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind psf = new FenlaNor.BusinessLogic.ProcessSettingFind();
            psf.Setting = setting;
            psf.GetValidSetting();
            bool isNameMode = psf.Setting.NameMode;
            gridviewCommon.PageSize = psf.Setting.RecordNumberPerPage;
            // The department and user tree is built only when it has no nodes, and only if a root
            // department exists.
            if (tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind pdrFind = new ProcessDepartmentRootFind();
                FenlaNor.Common.Department department = new FenlaNor.Common.Department();
                pdrFind.Department = department;
                pdrFind.Invoke();
                if (pdrFind.IsRootDepartmentCreated)
                {
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                    Functions.CreateDepartmentUserTree(tvwDepartment, isNameMode, "SendMessage", false, LanguageID);
                }
            }
            // An empty or missing "id" means a new project: controls that need an existing project
            // are hidden and hidProjectID stays empty, which later tells save to insert.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblProjectEditTitle.Text = uiMessageMananger.get(LanguageID, "common.department.NewProject");
                divPercent.Attributes.Add("style", "display:none");
                btnAddProjectPlan.Visible = false;
                btnAdjustDegree.Visible = false;
                btnNewProjectLog.Visible = false;
                btnDelete.Attributes.Add("style", "display:none");
                btnAuthorizedUser.Visible = false;
                btnProjectProgress.Visible = false;
                // Save is shown for a new project only when DARight is set, non-zero and has the
                // one bit of the binary mask set; the mask parses in base 2 to 1048576 (bit 20).
                if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    btnSave.Visible = false;
                }
            }
            else
            {
                lblProjectEditTitle.Text = uiMessageMananger.get(LanguageID, "common.department.EditProjectInfo");
                // Storing the ID in a hidden field keeps it for the postback handlers, which read
                // hidProjectID rather than the query string.
                hidProjectID.Value = Request.QueryString["id"];
                //project plans
                FenlaNor.Common.ProjectPlan projectPlan = new FenlaNor.Common.ProjectPlan();
                projectPlan.ProjectID = hidProjectID.Value;
                FenlaNor.BusinessLogic.ProcessProjectPlansFind ppfind = new FenlaNor.BusinessLogic.ProcessProjectPlansFind();
                ppfind.ProjectPlan = projectPlan;
                ppfind.Invoke();
                // Plan columns are added only when plans exist, since GridViewPlanInit does not
                // clear columns and runs only here.
                if (ppfind.IsFound)
                {
                    lblProjectPlan.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectPlan");
                    GridViewPlanInit(uiMessageMananger, LanguageID);
                    gridviewProjectPlan.DataSource = ppfind.ResultSet;
                    gridviewProjectPlan.DataKeyNames = new string[] { "ProjectPlanID" };
                    gridviewProjectPlan.DataBind();
                }
                //project logs
                FenlaNor.Common.ProjectLog projectLog = new FenlaNor.Common.ProjectLog();
                projectLog.ProjectID = hidProjectID.Value;
                FenlaNor.BusinessLogic.ProcessProjectLogsFind plfind = new FenlaNor.BusinessLogic.ProcessProjectLogsFind();
                plfind.ProjectLog = projectLog;
                plfind.Invoke();
                if (plfind.IsFound)
                {
                    lblProjectLog.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectLog");
                    GridViewLogInit(uiMessageMananger, LanguageID);
                    // The log grid uses gridviewCommon, whose page size came from the user
                    // setting; the pager is set up after binding because it reads the bottom pager
                    // row.
                    gridviewCommon.DataSource = plfind.ResultSet;
                    gridviewCommon.DataKeyNames = new string[] { "ProjectLogID" };
                    gridviewCommon.DataBind();
                    SetPager(LanguageID, gridviewCommon, plfind.ResultSet.Tables[0].Rows.Count);
                }
                //project
                FenlaNor.Common.Project project = new FenlaNor.Common.Project();
                project.ProjectID = hidProjectID.Value;
                FenlaNor.BusinessLogic.ProcessProjectFind pfind = new FenlaNor.BusinessLogic.ProcessProjectFind();
                pfind.Project = project;
                pfind.Invoke();
                if (pfind.IsFound)
                {
                    txtProjectTitle.Text = pfind.Project.ProjectName;
                    // The department is selected only if its ID is in the list; otherwise the list
                    // keeps its initial selection.
                    System.Web.UI.WebControls.ListItem li = dropDepartment.Items.FindByValue(pfind.Project.DepartmentID);
                    if (li != null)
                    {
                        dropDepartment.ClearSelection();
                        li.Selected = true;
                    }
                    txtProjectContent.Text = pfind.Project.ProjectContent;
                    txtCoDepartments.Text = pfind.Project.CoDepartments;
                    txtProjectLeaderHid.Text = pfind.Project.ProjectLeader;
                    // The leader's display name comes from the first row of the find result and
                    // combines name and foreign name by the user's name mode.
                    txtProjectLeader.Text = Functions.GetComplexName(pfind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString(), pfind.ResultSet.Tables[0].Rows[0]["ProjectLeaderForeignName"].ToString(), isNameMode);
                    txtProjectTeamMembers.Text = pfind.Project.ProjectTeamMembers;
                    txtStartDate.Text = pfind.Project.StartDate.ToString("yyyy/MM/dd");
                    // An end date equal to the SQL minimum date marks a project with no end date,
                    // so the box stays empty; save writes that same value back when the box is
                    // empty.
                    if (pfind.Project.EndDate > SqlDateTime.MinValue.Value)
                    {
                        txtEndDate.Text = pfind.Project.EndDate.ToString("yyyy/MM/dd");
                    }
                    lblCreator.Text = uiMessageMananger.get(LanguageID, "common.label.CreateBy") + uiMessageMananger.get(LanguageID, "common.label.Colon");
                    LblCreatorValue.Text = pfind.Project.Creator + " " + pfind.Project.CreateTime.ToString();
                    // The last modifier is shown only when the modify time differs from the create
                    // time, that is when the project was changed after it was created.
                    if (pfind.Project.CreateTime != pfind.Project.ModifyTime)
                    {
                        lblModifier.Text = uiMessageMananger.get(LanguageID, "common.label.LastModifier") + uiMessageMananger.get(LanguageID, "common.label.Colon");
                        lblModifierValue.Text = pfind.Project.Modifier + " " + pfind.Project.ModifyTime.ToString();
                    }
                    lblCompletionDegree.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectCompletionDegree") + uiMessageMananger.get(LanguageID, "common.label.Colon");
                    lblPercent.Text = pfind.Project.CompletionDegree.ToString() + "%";
                    // The completion degree is copied into a "point" attribute so script in the
                    // page can read it.
                    tspan.Attributes.Add("point", pfind.Project.CompletionDegree.ToString());
                    //load customer
                    FenlaNor.Common.Project project2 = new FenlaNor.Common.Project();
                    project2.ProjectID = hidProjectID.Value;
                    FenlaNor.BusinessLogic.ProcessProjectCustomersFind pcfind = new FenlaNor.BusinessLogic.ProcessProjectCustomersFind();
                    pcfind.Project = project2;
                    pcfind.Invoke();
                    // Existing customers fill lstCustomer, with the name as text and the customer
                    // ID as value; save later reads these values back.
                    if (pcfind.IsFound)
                    {
                        foreach (DataRow dr in pcfind.ResultSet.Tables[0].Rows)
                        {
                            lstCustomer.Items.Add(new ListItem(dr["CustomerName"].ToString(), dr["CustomerID"].ToString()));
                        }
                    }
                }
                else
                {
                    // An ID that matches no project shows a red "not present" title and hides
                    // save, but the permission checks below still run.
                    lblProjectEditTitle.Text = uiMessageMananger.get(LanguageID, "common.message.DataNotPresent");
                    lblProjectEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                }
                //permission check for edit
                FenlaNor.Common.Project project3 = new FenlaNor.Common.Project();
                project3.ProjectID = hidProjectID.Value;
                // The first permission lookup decides edit rights: without a match every control
                // that changes the project, its plans, its customers or its users is hidden.
                FenlaNor.BusinessLogic.ProcessProjectPermissionFind1 ppfind1 = new FenlaNor.BusinessLogic.ProcessProjectPermissionFind1();
                ppfind1.Project = project3;
                ppfind1.CurrentUserID = Session["oaUserID"].ToString();
                ppfind1.Invoke();
                if (!ppfind1.IsFound)
                {
                    btnSave.Visible = false;
                    btnAddProjectPlan.Visible = false;
                    btnAdjustDegree.Visible = false;
                    btnDelete.Attributes.Add("style", "display:none");
                    btnAuthorizedUser.Visible = false;
                    btnSelectCustomer.Attributes.Add("style", "display:none");
                    btnRemoveCustomer.Visible = false;
                    FenlaNor.Common.Project project4 = new FenlaNor.Common.Project();
                    project4.ProjectID = hidProjectID.Value;
                    // Only for users without edit rights, a second lookup decides if they may
                    // still add plans and see progress; no match hides those two buttons as well.
                    FenlaNor.BusinessLogic.ProcessProjectPermissionFind2 ppfind2 = new FenlaNor.BusinessLogic.ProcessProjectPermissionFind2();
                    ppfind2.Project = project4;
                    ppfind2.CurrentUserID = Session["oaUserID"].ToString();
                    ppfind2.Invoke();
                    if (!ppfind2.IsFound)
                    {
                        btnAddProjectPlan.Visible = false;
                        btnProjectProgress.Visible = false;
                    }
                }
            }
        }
        else
        {
            // Every postback shows the modal popup again.
            ModalPopupExtender1.Show();
        }
    }
    // Create cloumn for grid view
    private void GridViewLogInit(UIMessageManager uiMsg, int lang)
    {
        // Columns are cleared first because this runs again on each page change, and adding
        // without clearing would repeat the three columns.
        gridviewCommon.Columns.Clear();
        BoundField column1 = new BoundField();
        column1.HeaderText = uiMsg.get(lang, "common.department.LogTitle");
        column1.DataField = "LogTitle";
        BoundField column2 = new BoundField();
        column2.HeaderText = uiMsg.get(lang, "common.workflow.Creator");
        column2.DataField = "CreatorName";
        BoundField column3 = new BoundField();
        column3.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        column3.DataField = "CreateTime";
        gridviewCommon.Columns.Add(column1);
        gridviewCommon.Columns.Add(column2);
        gridviewCommon.Columns.Add(column3);
    }
    // Set onclick and mouseover event for grid view rows
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //mouse over color
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            //mouse out color
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            //go to project log
            e.Row.Attributes.Add("onclick", "javascript:ProjectLogEdit('" + DataBinder.Eval(e.Row.DataItem, "ProjectLogID") + "')");
        }
    }
    // Create pager for grid view 
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Any failure while finding the pager controls or calling Functions.GridViewPager is
        // ignored, so the pager then keeps whatever it showed before.
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev
                    , lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }
    }
    // Handle grid view page-changing event
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The log data is not kept between requests, so the new page index is set and the logs are
        // queried and bound again.
        gridviewCommon.PageIndex = e.NewPageIndex;
        int LanguageID;
        try
        {
            // Here the language parses as short, so a value outside short range also falls back to
            // 3.
            LanguageID = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            LanguageID = 3;
        }
        UIMessageManager uiMessageMananger = UIMessageManager.getInstance();
        FenlaNor.Common.ProjectLog projectLog = new FenlaNor.Common.ProjectLog();
        projectLog.ProjectID = hidProjectID.Value;
        FenlaNor.BusinessLogic.ProcessProjectLogsFind plfind = new FenlaNor.BusinessLogic.ProcessProjectLogsFind();
        plfind.ProjectLog = projectLog;
        plfind.Invoke();
        if (plfind.IsFound)
        {
            lblProjectLog.Text = uiMessageMananger.get(LanguageID, "common.department.ProjectLog");
            GridViewLogInit(uiMessageMananger, LanguageID);
            gridviewCommon.DataSource = plfind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ProjectLogID" };
            gridviewCommon.DataBind();
            // The page number box shows the page as counted from 1; for example PageIndex 2 shows
            // "3".
            System.Web.UI.WebControls.TextBox inPageNum = (System.Web.UI.WebControls.TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(LanguageID, gridviewCommon, plfind.ResultSet.Tables[0].Rows.Count);
        }
    }
    // Handle command field event
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "go" command is handled; it jumps to the page typed in the pager box.
        if (e.CommandName == "go")
        {
            try
            {
                System.Web.UI.WebControls.TextBox inPageNum = (System.Web.UI.WebControls.TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                int iPageNum = int.Parse(inPageNum.Text);
                // The typed number counts from 1, so "3" becomes page index 2.
                GridViewPageEventArgs ge = new GridViewPageEventArgs(iPageNum - 1);
                gridviewCommon_PageIndexChanging(null, ge);
            }
            catch
            {
                // If the text is not a number or the page change fails, the grid goes back to the
                // first page; a failure there is also ignored.
                try
                {
                    GridViewPageEventArgs ge = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, ge);
                }
                catch
                {
                }
            }
        }
    }
    // Go to project autorier for end user
    protected void btnAuthorizedUser_Click(Object sender, EventArgs e)
    {
        // The redirect buttons do nothing when there is no project ID, as on a new project.
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectEndUser.aspx?id=" + hidProjectID.Value);
        }
    }
    // Go to project progress page
    protected void btnProjectProgress_Click(Object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectProgress.aspx?id=" + hidProjectID.Value);
        }
    }
    // Handle delete button click event
    protected void btnDelete_Click(Object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            FenlaNor.Common.Project project = new FenlaNor.Common.Project();
            project.ProjectID = hidProjectID.Value;
            // The project is read before it is removed, so its name is still available for the log
            // entry afterwards.
            FenlaNor.BusinessLogic.ProcessProjectFind pfind1 = new FenlaNor.BusinessLogic.ProcessProjectFind();
            pfind1.Project = project;
            pfind1.Invoke();
            FenlaNor.Common.Project projectCheck = new FenlaNor.Common.Project();
            projectCheck.ProjectID = hidProjectID.Value;
            FenlaNor.BusinessLogic.ProcessProjectPermissionFind1 ppfind1 = new FenlaNor.BusinessLogic.ProcessProjectPermissionFind1();
            ppfind1.Project = projectCheck;
            ppfind1.CurrentUserID = Session["oaUserID"].ToString();
            ppfind1.Invoke();
            // Without edit rights the delete stops silently, even though the button is hidden in
            // that case.
            if (!ppfind1.IsFound)
            {
                return;
            }
            FenlaNor.BusinessLogic.ProcessProjectRemove pr = new FenlaNor.BusinessLogic.ProcessProjectRemove();
            pr.Project = project;
            pr.Invoke();
            // The log entry is written only if the earlier find returned the project, and it keeps
            // at most 50 characters of the name.
            if (pfind1.IsFound)
            {
                FenlaNor.BusinessLogic.SystemLogManager logManager = FenlaNor.BusinessLogic.SystemLogManager.getInstance();
                logManager.AddLog("PROJECT_DELETE", "User " + Session["oaUserCode"].ToString() + " delete project :" + FenlaNor.Operational.StringProcessor.getSubStr(pfind1.Project.ProjectName, 50) + ".", Session["oaUserID"].ToString());
            }
            // After deleting, a script sends the parent window back to the project list.
            Response.Write("<script language='javascript'>parent.location.href='ProjectManagement.aspx'</script>");
        }
    }
    // Go to new project log
    protected void btnNewProjectLog_Click(Object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectLogEdit.aspx?projectid=" + hidProjectID.Value);
        }
    }
    // Go to adjust degree
    protected void btnAdjustDegree_Click(Object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectAdjustDegree.aspx?id=" + hidProjectID.Value);
        }
    }
    // Go to new project plan
    protected void btnAddProjectPlan_Click(Object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectPlanEdit.aspx?projectid=" + hidProjectID.Value);
        }
    }
    // Save current project
    protected void btnSave_Click(Object sender, EventArgs e)
    {
        // Nothing is saved unless every validator passes, such as the required title and leader
        // and the length limits.
        if (Page.IsValid)
        {
            FenlaNor.Common.Project project = new FenlaNor.Common.Project();
            project.ProjectID = hidProjectID.Value;
            FenlaNor.BusinessLogic.ProcessProjectFind pfind1 = new FenlaNor.BusinessLogic.ProcessProjectFind();
            pfind1.Project = project;
            // For an existing project, edit rights are checked first and the saved project is
            // read, so its previous leader can be compared after the update.
            if (!string.IsNullOrEmpty(hidProjectID.Value))
            {
                FenlaNor.Common.Project projectCheck = new FenlaNor.Common.Project();
                projectCheck.ProjectID = hidProjectID.Value;
                FenlaNor.BusinessLogic.ProcessProjectPermissionFind1 ppfind1 = new FenlaNor.BusinessLogic.ProcessProjectPermissionFind1();
                ppfind1.Project = projectCheck;
                ppfind1.CurrentUserID = Session["oaUserID"].ToString();
                ppfind1.Invoke();
                if (!ppfind1.IsFound)
                {
                    return;
                }
                pfind1.Invoke();
            }
            //Do modify and update the message table
            FenlaNor.Common.Project project2 = new FenlaNor.Common.Project();
            // A new project gets a fresh GUID here; an existing one keeps the ID in hidProjectID.
            if (string.IsNullOrEmpty(hidProjectID.Value))
            {
                project2.ProjectID = Guid.NewGuid().ToString();
            }
            else
            {
                project2.ProjectID = hidProjectID.Value;
            }
            project2.ProjectName = txtProjectTitle.Text.Trim();
            project2.DepartmentID = dropDepartment.SelectedValue;
            project2.ProjectContent = txtProjectContent.Text.Trim();
            project2.CoDepartments = txtCoDepartments.Text.Trim();
            project2.ProjectLeader = txtProjectLeaderHid.Text;
            project2.ProjectTeamMembers = txtProjectTeamMembers.Text.Trim();
            // The date boxes are read-only and hold the yyyy/MM/dd format set by the calendar
            // extenders, which DateTime.Parse reads.
            project2.StartDate = DateTime.Parse(txtStartDate.Text);
            if (string.IsNullOrEmpty(txtEndDate.Text))
            {
                project2.EndDate = SqlDateTime.MinValue.Value;
            }
            else
            {
                project2.EndDate = DateTime.Parse(txtEndDate.Text);
            }
            // Creator, modifier and both times are set to the current user and the current time on
            // every save, for new and existing projects alike.
            project2.Creator = Session["oaUserID"].ToString();
            project2.CreateTime = System.DateTime.Now;
            project2.Modifier = project2.Creator;
            project2.ModifyTime = project2.CreateTime;
            //store customer
            string customerIDs = string.Empty;
            foreach (System.Web.UI.WebControls.ListItem li in lstCustomer.Items)
            {
                customerIDs = customerIDs + li.Value + ",";
            }
            if (!string.IsNullOrEmpty(customerIDs) && customerIDs.LastIndexOf(',') == (customerIDs.Length - 1))
            {
                customerIDs = customerIDs.Substring(0, customerIDs.Length - 1);
            }
            // One modify call stores the project fields and the customer ID list together.
            FenlaNor.BusinessLogic.ProcessProjectModify pm = new FenlaNor.BusinessLogic.ProcessProjectModify();
            pm.Project = project2;
            pm.CustomerIDs = customerIDs;
            pm.Invoke();
            // An empty hidProjectID still marks this save as an insert, since only project2 holds
            // the new ID.
            if (string.IsNullOrEmpty(hidProjectID.Value))
            {
                FenlaNor.BusinessLogic.SystemLogManager logManager = FenlaNor.BusinessLogic.SystemLogManager.getInstance();
                logManager.AddLog("PROJECT_ADD", "User " + Session["oaUserCode"].ToString() + " create project :" + FenlaNor.Operational.StringProcessor.getSubStr(project2.ProjectName, 50) + ".", Session["oaUserID"].ToString());
                // The script that sends the parent window to the project list is written before
                // the leader message is created, and the message code still runs.
                Response.Write("<script language='javascript'>parent.location.href='ProjectManagement.aspx'</script>");
                FenlaNor.Common.EndUser eu1 = new FenlaNor.Common.EndUser();
                eu1.EndUserID = Session["oaUserID"].ToString();
                FenlaNor.BusinessLogic.ProcessEndUserFind pef1 = new FenlaNor.BusinessLogic.ProcessEndUserFind();
                pef1.EndUser = eu1;
                pef1.Invoke();
                string displayname = "";
                // The display name is "name(foreign name)" of the current user, or empty if that
                // user is not found.
                if (pef1.IsFound)
                {
                    displayname = pef1.EndUser.EndUserName + "(" + pef1.EndUser.ForeignName + ")";
                }
                FenlaNor.Common.Message message = new FenlaNor.Common.Message();
                // The alert to the leader has the empty GUID as sender, is unread, and uses the
                // project ID as its object so it can refer to the project.
                message.SenderID = Constants.EMPTYGUID;
                message.ReceiverID = project2.ProjectLeader;
                message.IsRead = false;
                // The content joins placeholder tokens with the sender name and at most 50
                // characters of the project name.
                message.MessageContent = "{3}" + displayname + "{01}{6}" + FenlaNor.Operational.StringProcessor.getSubStr(project2.ProjectName, 50) + "{02}";
                message.CreateTime = System.DateTime.Now;
                message.ReadTime = message.CreateTime;
                message.MessageType = Constants.MESSAGETYPE_PROJECTALERT1;
                message.ObjectID = project2.ProjectID;
                FenlaNor.BusinessLogic.ProcessMessageModify pm1 = new FenlaNor.BusinessLogic.ProcessMessageModify();
                pm1.Message = message;
                pm1.Invoke();
            }
            else
            {
                // On an edit the leader gets an alert only when the leader ID in the form differs
                // from the one stored before the update.
                if (pfind1.Project.ProjectLeader != txtProjectLeaderHid.Text)
                {
                    FenlaNor.Common.EndUser eu1 = new FenlaNor.Common.EndUser();
                    eu1.EndUserID = Session["oaUserID"].ToString();
                    FenlaNor.BusinessLogic.ProcessEndUserFind pef1 = new FenlaNor.BusinessLogic.ProcessEndUserFind();
                    pef1.EndUser = eu1;
                    pef1.Invoke();
                    string displayname = "";
                    if (pef1.IsFound)
                    {
                        displayname = pef1.EndUser.EndUserName + "(" + pef1.EndUser.ForeignName + ")";
                    }
                    FenlaNor.Common.Message message = new FenlaNor.Common.Message();
                    message.SenderID = Constants.EMPTYGUID;
                    message.ReceiverID = txtProjectLeaderHid.Text;
                    message.IsRead = false;
                    message.MessageContent = "{3}" + displayname + "{01}{6}" + FenlaNor.Operational.StringProcessor.getSubStr(project2.ProjectName, 50) + "{02}";
                    message.CreateTime = System.DateTime.Now;
                    message.ReadTime = message.CreateTime;
                    message.MessageType = Constants.MESSAGETYPE_PROJECTALERT1;
                    message.ObjectID = project2.ProjectID;
                    FenlaNor.BusinessLogic.ProcessMessageModify pm1 = new FenlaNor.BusinessLogic.ProcessMessageModify();
                    pm1.Message = message;
                    pm1.Invoke();
                }
                // After an edit the page reloads with the project ID, which runs the first-load
                // path again and shows the saved data.
                Response.Redirect("ProjectEdit.aspx?id=" + project2.ProjectID);
            }
        }
    }
    // Remove customer from customer list
    protected void btnRemoveCustomer_Click(Object sender, EventArgs e)
    {
        // Only the selected customer is removed, and only from the list; the change is stored on
        // the next save.
        System.Web.UI.WebControls.ListItem li = lstCustomer.SelectedItem;
        if (li != null)
        {
            lstCustomer.Items.Remove(li);
        }
    }
    // Search customer
    protected void btnSearch_Click(Object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword pcs = new FenlaNor.BusinessLogic.ProcessCustomerFindByKeyword();
            FenlaNor.Common.Customer customer = new FenlaNor.Common.Customer();
            // The keyword goes in as the customer name; IsClient and IsSupplier are set to null
            // for the search.
            customer.CustomerName = txtKeywords.Text;
            customer.IsClient = null;
            customer.IsSupplier = null;
            pcs.Customer = customer;
            pcs.Invoke();
            if (pcs.IsFound)
            {
                lblCustomerNotFound.Visible = false;
                gridviewCustomer.DataSource = pcs.ResultSet;
                gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
                gridviewCustomer.DataBind();
            }
            else
            {
                // Binding again without a data source clears earlier results, and the "not found"
                // label is shown.
                gridviewCustomer.DataBind();
                lblCustomerNotFound.Visible = true;
            }
        }
    }
    // Set event for grid view rows
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // A row click posts back to this page with "GridViewClick:" and the row index, which
            // RaisePostBackEvent receives because the page implements IPostBackEventHandler.
            e.Row.Attributes.Add("onclick", Page.ClientScript.GetPostBackEventReference(this, "GridViewClick:" + e.Row.RowIndex.ToString()));
        }
    }
    // Create cloumn for customer grid view
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // These columns are added only on the first load, without clearing, so adding them again
        // would repeat them.
        BoundField column1 = new BoundField();
        column1.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
        column1.DataField = "CustomerCode";
        BoundField column2 = new BoundField();
        column2.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        column2.DataField = "CustomerName";
        BoundField column3 = new BoundField();
        column3.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        column3.DataField = "NameAbbreviation";
        gridviewCustomer.Columns.Add(column1);
        gridviewCustomer.Columns.Add(column2);
        gridviewCustomer.Columns.Add(column3);
    }
    // Create cloumn for project plan grid view
    private void GridViewPlanInit(UIMessageManager uiMsg, int lang)
    {
        BoundField column1 = new BoundField();
        column1.HeaderText = "No.";
        column1.DataField = "PlanNo";
        BoundField column2 = new BoundField();
        column2.HeaderText = uiMsg.get(lang, "common.department.PlanName");
        column2.DataField = "PlanName";
        BoundField column3 = new BoundField();
        column3.HeaderText = uiMsg.get(lang, "common.department.PersonInCharge");
        column3.DataField = "PersonInCharge";
        TemplateField column4 = new TemplateField();
        column4.HeaderText = uiMsg.get(lang, "common.department.PlanCycle");
        // The plan cycle column uses a template item built from the "ProjectCycle" field and the
        // language.
        column4.ItemTemplate = new GridViewItemTemplate("ProjectCycle", lang);
        gridviewProjectPlan.Columns.Add(column1);
        gridviewProjectPlan.Columns.Add(column2);
        gridviewProjectPlan.Columns.Add(column3);
        gridviewProjectPlan.Columns.Add(column4);
    }
    // Raise post back event
    public void RaisePostBackEvent(string eventArgument)
    {
        // The prefix "GridViewClick:" is 14 characters long, so Substring(14) leaves the row
        // index; for example "GridViewClick:3" gives row 3.
        if (eventArgument.StartsWith("GridViewClick:"))
        {
            GridViewClick(int.Parse(eventArgument.Substring(14)));
        }
    }
    // Handle customer grid view row click event
    private void GridViewClick(int rowIndex)
    {
        // A customer is added only if its ID is not already in the list, so clicking the same row
        // twice adds it once.
        System.Web.UI.WebControls.ListItem li = lstCustomer.Items.FindByValue(gridviewCustomer.DataKeys[rowIndex].Value.ToString());
        if (li == null)
        {
            // The text comes from the row's second cell, which among the columns from GridViewInit
            // is the customer name, and the value is the row's CustomerID key.
            lstCustomer.Items.Add(new System.Web.UI.WebControls.ListItem(gridviewCustomer.Rows[rowIndex].Cells[1].Text, gridviewCustomer.DataKeys[rowIndex].Value.ToString()));
        }
    }
    // Handle project plan grid view row data bound event
    protected void gridviewProjectPlan_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //mouse over color
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            //mouse out color
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            //go to  project plan
            e.Row.Attributes.Add("onclick", "javascript:ProjectPlanEdit('" + DataBinder.Eval(e.Row.DataItem, "ProjectPlanID") + "')");
        }
    }
}
