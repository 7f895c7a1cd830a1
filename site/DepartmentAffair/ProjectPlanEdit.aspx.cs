/*
 * Adds or edits one plan of a project. On the first request, Page_Load picks the mode from the
 * query string: "projectid" means a new plan, "id" means an existing plan, and neither shows a
 * not-present message. It then fills localized labels, the project's plan grid and the project
 * details, and hides save and delete when the user lacks permission. hidProjectID and
 * hidProjectPlanID carry the mode and IDs into the postback handlers. Before calling the modify or
 * remove process, those handlers recheck access through HasPlanPermission, then redirect back to
 * ProjectEdit.aspx for the project.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.Common;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;

public partial class DepartmentAffair_ProjectPlanEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first GET; on postbacks the control values and the hidden IDs
        // come back from the posted form.
        if (!Page.IsPostBack)
        {
            //**画面项目初期化***********************************************************
            int lang;
            try
            {
                // A missing session entry or a non-numeric value throws, so the catch falls back
                // to language 3 instead of failing the page.
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // These hidden fields carry the localized texts of the delete confirmation dialog to
            // the client, since the delete button is a plain HTML input.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            //生产项目名：common.department.ProjectTitle
            lblProjectTitle.Text = uiMsg.get(lang, "common.department.ProjectTitle") + uiMsg.get(lang, "common.label.Colon");
            //部门：common.administration.Department
            lblDepartment.Text = uiMsg.get(lang, "common.administration.Department") + uiMsg.get(lang, "common.label.Colon");
            //项目负责人：common.department.ProjectLeader
            lblProjectLeader.Text = uiMsg.get(lang, "common.department.ProjectLeader") + uiMsg.get(lang, "common.label.Colon");
            //计划名：common.department.PlanName
            lblPlanName.Text = uiMsg.get(lang, "common.department.PlanName") + uiMsg.get(lang, "common.label.Colon");
            //计划编号：common.department.PlanNo
            lblPlanNo.Text = uiMsg.get(lang, "common.department.PlanNo") + uiMsg.get(lang, "common.label.Colon");
            //分工负责人：common.department.PersonInCharge
            lblPersonInCharge.Text = uiMsg.get(lang, "common.department.PersonInCharge") + uiMsg.get(lang, "common.label.Colon");
            //计划周期
            lblPlanCycle.Text = uiMsg.get(lang, "common.department.PlanCycle") + uiMsg.get(lang, "common.label.Colon");
            //开始日
            txtStartDate.Attributes.Add("readonly", "true");
            // Today's date is the default, written in the same yyyy/MM/dd format the calendar
            // extender uses, so DateTime.Parse in btnSave_Click can read it back; readonly limits
            // edits to the calendar.
            txtStartDate.Text = DateTime.Now.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            //结束日
            txtEndDate.Attributes.Add("readonly", "true");
            txtEndDate.Text = DateTime.Now.ToString("yyyy/MM/dd");


            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            //保存button
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            //删除button
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");
            // The server-side delete button is kept in the page but hidden, so it is never shown
            // directly.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            //返回button
            btnReturn.Text = uiMsg.get(lang, "common.button.Return");
            //显示必须输入的消息
            valrPlanName.ErrorMessage = uiMsg.get(lang, "common.message.PlanNameNeed");
            valrPlanNo.ErrorMessage = uiMsg.get(lang, "common.message.PlanNoNeed");
            valxPlanNo.ErrorMessage = uiMsg.get(lang, "common.message.PositiveIntegerNeed");
            //********************************************************************
            if (!string.IsNullOrEmpty(Request.QueryString["projectid"]))
            {
                // Add mode: no plan ID is stored, so btnDelete_Click and HasPlanPermission treat
                // this as a new plan, and the delete button is hidden.
                hidProjectID.Value = Request.QueryString["projectid"];
                btnDelete.Attributes.Add("style", "display:none");
                //获取当前product下的所有计划
                ProjectPlan findProjectPlan = new ProjectPlan();
                findProjectPlan.ProjectID = hidProjectID.Value;
                ProcessProjectPlansFind pro = new ProcessProjectPlansFind();
                pro.ProjectPlan = findProjectPlan;
                pro.Invoke();
                if (pro.IsFound)
                {
                    //计划：common.department.ProjectPlan
                    lblProjectPlan.Text = uiMsg.get(lang, "common.department.ProjectPlan");
                    GridViewInit(uiMsg, lang);
                    gridviewProjectPlan.DataSource = pro.ResultSet;
                    // Row keys are the plan IDs, matching the ID the row click handler passes to
                    // the client.
                    gridviewProjectPlan.DataKeyNames = new string[] { "ProjectPlanID" };
                    gridviewProjectPlan.DataBind();
                }
                lblProjectPlanTitle.Text = uiMsg.get(lang, "common.button.AddProjectPlan");
                if (pro.IsFound)
                {
                    int count = pro.ResultSet.Tables[0].Rows.Count;
                    // The next plan number is the last returned row's PlanNo plus one; if that row
                    // holds 4, the field shows 5. With no plans yet, numbering starts at 1.
                    txtPlanNo.Text = ((int.Parse(pro.ResultSet.Tables[0].Rows[count - 1]["PlanNo"].ToString())) + 1).ToString();
                }
                else
                {
                    txtPlanNo.Text = "1";
                }
                Project project = new Project();
                project.ProjectID = hidProjectID.Value;
                ProcessProjectFind processProjectFind = new ProcessProjectFind();
                processProjectFind.Project = project;
                processProjectFind.Invoke();
                if (processProjectFind.IsFound)
                {
                    // Department and leader names come from the first row of the result set, while
                    // the project name comes from the populated Project object.
                    lblDepartmentValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                    lblProjectTitleValue.Text = processProjectFind.Project.ProjectName;
                    lblProjectLeaderValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
                }
                else
                {
                    // An unknown project leaves the form with an error title and without save or
                    // return buttons.
                    lblProjectPlanTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                    lblProjectPlanTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnReturn.Visible = false;
                }

            }
            else if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblProjectPlanTitle.Text = uiMsg.get(lang, "common.button.EditProjectPlan");
                // Edit mode stores the plan ID, so a later save updates this plan instead of
                // creating a new one.
                hidProjectPlanID.Value = Request.QueryString["id"];
                //获取当前计划
                ProjectPlan findProjectPlan = new ProjectPlan();
                findProjectPlan.ProjectPlanID = hidProjectPlanID.Value;
                ProcessProjectPlanFind processProjectPlanFind = new ProcessProjectPlanFind();
                processProjectPlanFind.ProjectPlan = findProjectPlan;
                processProjectPlanFind.Invoke();
                if (processProjectPlanFind.IsFound)
                {
                    // The owning project ID is taken from the stored plan, not from the query
                    // string, and drives the grid, project details and permission check below.
                    hidProjectID.Value = processProjectPlanFind.ProjectPlan.ProjectID;
                    txtPlanNo.Text = processProjectPlanFind.ProjectPlan.PlanNo.ToString();
                    txtPlanName.Text = processProjectPlanFind.ProjectPlan.PlanName;
                    txtPersonInCharge.Text = processProjectPlanFind.ProjectPlan.PersonInCharge;
                    txtPlanContent.Text = processProjectPlanFind.ProjectPlan.PlanContent;
                    txtStartDate.Text = processProjectPlanFind.ProjectPlan.StartDate.ToString("yyyy/MM/dd");
                    txtEndDate.Text = processProjectPlanFind.ProjectPlan.EndDate.ToString("yyyy/MM/dd");
                    ProjectPlan projectPlan = new ProjectPlan();
                    projectPlan.ProjectID = hidProjectID.Value;
                    ProcessProjectPlansFind pro = new ProcessProjectPlansFind();
                    pro.ProjectPlan = projectPlan;
                    pro.Invoke();
                    if (pro.IsFound)
                    {
                        //计划：common.department.ProjectPlan
                        lblProjectPlan.Text = uiMsg.get(lang, "common.department.ProjectPlan");
                        GridViewInit(uiMsg, lang);
                        gridviewProjectPlan.DataSource = pro.ResultSet;
                        gridviewProjectPlan.DataKeyNames = new string[] { "ProjectPlanID" };
                        gridviewProjectPlan.DataBind();
                    }
                    Project project = new Project();
                    project.ProjectID = hidProjectID.Value;
                    ProcessProjectFind processProjectFind = new ProcessProjectFind();
                    processProjectFind.Project = project;
                    processProjectFind.Invoke();
                    if (processProjectFind.IsFound)
                    {
                        lblDepartmentValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                        lblProjectTitleValue.Text = processProjectFind.Project.ProjectName;
                        lblProjectLeaderValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
                    }
                }
                else
                {
                    // An unknown plan ID gets the same error state as an unknown project.
                    lblProjectPlanTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                    lblProjectPlanTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnReturn.Visible = false;
                }

            }
            else
            {
                // Neither query parameter given: only the error state is shown.
                lblProjectPlanTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                lblProjectPlanTitle.ForeColor = System.Drawing.Color.Red;
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }
            //检查权限
            Project proj = new Project();
            // hidProjectID may still be empty here in the error branches; the lookup runs either
            // way.
            proj.ProjectID = hidProjectID.Value;
            ProcessProjectPermissionFind1 permission = new ProcessProjectPermissionFind1();
            permission.Project = proj;
            permission.CurrentUserID = Session["oaUserID"].ToString();
            permission.Invoke();
            // Without permission, save is hidden and delete is hidden with CSS; the click handlers
            // still recheck through HasPlanPermission.
            if (!permission.IsFound)
            {
                btnSave.Visible = false;
                btnDelete.Attributes.Add("style", "display:none");
            }
        }
    }

    /// <summary>
    /// Builds the four grid columns in code; it is called only when plans were found and before
    /// DataBind, so the columns exist when rows bind.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {//初始化gridview
        //序号
        BoundField colDisplayNo = new BoundField();
        colDisplayNo.HeaderText = "No.";
        colDisplayNo.DataField = "PlanNo";

        //计划名
        BoundField colPlanName = new BoundField();
        //计划名
        colPlanName.HeaderText = uiMsg.get(lang, "common.department.PlanName");
        colPlanName.DataField = "PlanName";

        //计划负责人
        BoundField colChargePerson = new BoundField();
        //计划负责人
        colChargePerson.HeaderText = uiMsg.get(lang, "common.department.PersonInCharge");
        colChargePerson.DataField = "PersonInCharge";
        //计划周期
        TemplateField colPlanCycle = new TemplateField();
        colPlanCycle.HeaderText = uiMsg.get(lang, "common.department.PlanCycle");
        // The cycle column is rendered by GridViewItemTemplate with the key "ProjectCycle" and the
        // current language.
        colPlanCycle.ItemTemplate = new GridViewItemTemplate("ProjectCycle", lang);

        // The order of these adds fixes the column order: No., plan name, person in charge, cycle.
        gridviewProjectPlan.Columns.Add(colDisplayNo);
        gridviewProjectPlan.Columns.Add(colPlanName);
        gridviewProjectPlan.Columns.Add(colChargePerson);
        gridviewProjectPlan.Columns.Add(colPlanCycle);
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {//删除当前page中的计划信息      
        // Both IDs are needed, so in add mode, where no plan ID exists, the click does nothing.
        if (!string.IsNullOrEmpty(hidProjectPlanID.Value) && !string.IsNullOrEmpty(hidProjectID.Value))
        {
            // Permission is checked again on the server because hiding the button in Page_Load
            // only affects rendering.
            if (!HasPlanPermission())
            {
                return;
            }
            ProjectPlan findProjectPlan = new ProjectPlan();
            findProjectPlan.ProjectPlanID = hidProjectPlanID.Value;
            findProjectPlan.ProjectID = hidProjectID.Value;

            Project project = new Project();
            // The Project object carries only who changed it and when, which the remove process
            // receives along with the plan.
            project.Modifier = Session["oaUserID"].ToString();
            project.ModifyTime = DateTime.Now;

            ProcessProjectPlanRemove processProjectPlanRemove = new ProcessProjectPlanRemove();
            processProjectPlanRemove.ProjectPlan = findProjectPlan;
            processProjectPlanRemove.Project = project;
            processProjectPlanRemove.Invoke();

            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {//保存
        if (IsValid)
        {
            ProjectPlan projectPlan = new ProjectPlan();
            Project project = new Project();
            // An empty plan ID means add mode, so a new GUID becomes the plan's key; otherwise the
            // stored ID is sent to the same modify process.
            if (string.IsNullOrEmpty(hidProjectPlanID.Value))
            {
                projectPlan.ProjectPlanID = Guid.NewGuid().ToString();
            }
            else
            {
                projectPlan.ProjectPlanID = hidProjectPlanID.Value;
            }
            // Reaching this line means IsValid is true, so the required and custom validators on
            // the plan number have passed and the parse gets a numeric string.
            projectPlan.PlanNo = int.Parse(txtPlanNo.Text);
            if (!string.IsNullOrEmpty(hidProjectID.Value))
            {
                projectPlan.ProjectID = hidProjectID.Value;
            }
            else 
            {
                // A missing project ID ends the save silently, with no redirect and no message.
                return;
            }
            // The permission check comes after the project ID is set, because HasPlanPermission
            // reads both hidden IDs.
            if (!HasPlanPermission())
            {
                return;
            }
            projectPlan.PlanName = txtPlanName.Text.Trim();
            projectPlan.PersonInCharge = txtPersonInCharge.Text.Trim();
            projectPlan.PlanContent = txtPlanContent.Text;
            // Both dates come from the readonly calendar fields in yyyy/MM/dd form.
            projectPlan.StartDate = DateTime.Parse(txtStartDate.Text);
            projectPlan.EndDate = DateTime.Parse(txtEndDate.Text);
            project.Modifier = Session["oaUserID"].ToString();
            project.ModifyTime = DateTime.Now;
            ProcessProjectPlanModify processProjectPlanModify = new ProcessProjectPlanModify();
            processProjectPlanModify.Project = project;
            processProjectPlanModify.ProjectPlan = projectPlan;
            processProjectPlanModify.Invoke();
            // After saving, the user is sent back to the project edit page of the owning project.
            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    /// <summary>
    /// Returns false when the posted plan ID belongs to a project other than the posted project ID,
    /// so the two hidden values cannot be paired freely. Otherwise, the result is whether the
    /// current user has permission on the project.
    /// </summary>
    private bool HasPlanPermission()
    {//检查当前用户对项目及计划的权限
        if (!string.IsNullOrEmpty(hidProjectPlanID.Value))
        {
            ProjectPlan plan = new ProjectPlan();
            plan.ProjectPlanID = hidProjectPlanID.Value;
            ProcessProjectPlanFind planFind = new ProcessProjectPlanFind();
            planFind.ProjectPlan = plan;
            planFind.Invoke();
            // A plan ID that is not found passes this step, which is the add-mode case, where the
            // GUID is new.
            if (planFind.IsFound && planFind.ProjectPlan.ProjectID != hidProjectID.Value)
            {
                return false;
            }
        }
        Project proj = new Project();
        proj.ProjectID = hidProjectID.Value;
        ProcessProjectPermissionFind1 permission = new ProcessProjectPermissionFind1();
        permission.Project = proj;
        permission.CurrentUserID = Session["oaUserID"].ToString();
        permission.Invoke();
        return permission.IsFound;
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // With no project ID, as on the error page, the button does nothing.
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    /// <summary>
    /// Server check for the plan number: text that is not an integer, or that overflows Int32, is
    /// invalid; any value of 0 or more, after trimming, is accepted.
    /// </summary>
    protected void checkPositiveInt(object sender, ServerValidateEventArgs e)
    {//验证是否为正整數
        try
        {
            int num = Int32.Parse(txtPlanNo.Text.Trim());
            if (num >= 0)
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch
        {
            e.IsValid = false;
        }
    }
    protected void gridviewProjectPlan_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in the script variable c on hover and restored
            // on mouseout.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a data row calls the page's ProjectPlanEdit script with that row's plan ID,
            // read from the bound data item.
            e.Row.Attributes.Add("onclick", "javascript:ProjectPlanEdit('" + DataBinder.Eval(e.Row.DataItem, "ProjectPlanID") + "')");
        }
    }
}
