/*
 * Creates or edits one project log entry, and can delete it. On first load, Page_Load chooses a
 * mode from the query string. A "projectid" value starts a new log, an "id" value loads an
 * existing log, and neither shows a not-present message. It also fills the labels with localized
 * text and shows the project's details. The log ID and project ID travel across postbacks in
 * hidden fields, which btnSave_Click, btnDelete_Click and btnReturn_Click read back. Save and
 * delete do not rely on the button visibility set at load; they repeat the permission lookups,
 * partly through FindEditableLog, before calling the business layer and redirecting to
 * ProjectEdit.aspx for the project.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class DepartmentAffair_ProjectLogEdit : System.Web.UI.Page
{
    protected Label lblProjectLogEditTitle;
    /// <summary>
    /// Empty means the page is creating a new log; btnSave_Click and btnDelete_Click both branch on
    /// this.
    /// </summary>
    protected HiddenField hidProjectLogID;
    /// <summary>
    /// Holds the owning project; the save, delete and return handlers need it to build the redirect
    /// to ProjectEdit.aspx.
    /// </summary>
    protected HiddenField hidProjectID;
    /// <summary>
    /// These four fields get the localized delete-confirmation texts on first load; no method in
    /// this class reads them back.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblProjectTitle;
    protected Label lblProjectTitleValue;
    protected Label lblDepartment;
    protected Label lblDepartmentValue;
    protected Label lblProjectLeader;
    protected Label lblProjectLeaderValue;
    protected Label lblLogTitle;
    protected TextBox txtLogTitle;
    protected RequiredFieldValidator valrLogTitle;
    protected Label lblLogContent;
    protected TextBox txtLogContent;
    protected RequiredFieldValidator valrLogContent;
    protected Label lblCreator;
    protected Label LblCreatorValue;
    protected Label lblModifier;
    protected Label lblModifierValue;
    protected Button btnSave;
    /// <summary>
    /// A plain HTML button, so its caption goes in Value; btnDeleteTrue is a server button that
    /// stays on the page but is hidden with display:none.
    /// </summary>
    protected HtmlInputButton btnDelete;
    protected Button btnDeleteTrue;
    protected Button btnReturn;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postbacks the text boxes and hidden fields keep the
        // values they were given here.
        if (!IsPostBack)
        {
            int languageType;
            try
            {
                // The catch covers both a missing session value and one that is not an integer; in
                // either case the language falls back to 3.
                languageType = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageType = 3;
            }
            UIMessageManager uiMessage = UIMessageManager.getInstance();
            hidTitle.Value = uiMessage.get(languageType, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessage.get(languageType, "common.message.DeleteWarning");
            hidYes.Value = uiMessage.get(languageType, "common.button.OK");
            hidNo.Value = uiMessage.get(languageType, "common.button.Cancel");
            //初始化多语言的文字显示
            lblProjectTitle.Text = uiMessage.get(languageType, "common.department.ProjectTitle") + uiMessage.get(languageType, "common.label.Colon");
            // Each caption is the localized label followed by the localized colon text.
            lblDepartment.Text = uiMessage.get(languageType, "common.administration.Department") + uiMessage.get(languageType, "common.label.Colon");
            lblProjectLeader.Text = uiMessage.get(languageType, "common.department.ProjectLeader") + uiMessage.get(languageType, "common.label.Colon");
            lblLogTitle.Text = uiMessage.get(languageType, "common.department.LogTitle") + uiMessage.get(languageType, "common.label.Colon");
            lblLogContent.Text = uiMessage.get(languageType, "common.department.LogContent") + uiMessage.get(languageType, "common.label.Colon");
            valrLogTitle.ErrorMessage = uiMessage.get(languageType, "common.message.TitleNeed");
            valrLogContent.ErrorMessage = uiMessage.get(languageType, "common.message.ContentNeed");
            btnSave.Text = uiMessage.get(languageType, "common.button.Save");
            btnReturn.Text = uiMessage.get(languageType, "common.button.Return");
            btnDelete.Value = uiMessage.get(languageType, "common.button.Delete");
            btnDeleteTrue.Attributes.Add("style", "display:none");

            // If both "projectid" and "id" are present, "projectid" wins and the page creates a
            // new log.
            if (!String.IsNullOrEmpty(Request.QueryString["projectid"]))
            {
                hidProjectID.Value = Request.QueryString["projectid"];
                //新建记录

                txtLogTitle.Text = Session["oaUserName"] + " " + DateTime.Now.Date.ToString("yyyy-MM-dd") + uiMessage.get(languageType, "common.department.ProjectLog");
                // The default title is the session user name, a space, today's date as yyyy-MM-dd,
                // and then the localized project-log text with no space before it.
                lblProjectLogEditTitle.Text = uiMessage.get(languageType, "common.button.NewProjectLog");

                // No log exists yet, so there is nothing to delete.
                btnDelete.Attributes.Add("style", "display:none");

                Project projectFind = new Project();
                projectFind.ProjectID = hidProjectID.Value;

                ProcessProjectFind processProjectFind = new ProcessProjectFind();
                processProjectFind.Project = projectFind;
                processProjectFind.Invoke();
                if (processProjectFind.IsFound)
                {
                    // Department and leader names come from the first row of the first result
                    // table; IsFound is taken to mean that row exists.
                    lblDepartmentValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                    lblProjectTitleValue.Text = processProjectFind.Project.ProjectName;
                    lblProjectLeaderValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
                }
                else
                {
                    // Even when the project is missing, the permission lookups below still run
                    // against the same project ID.
                    lblProjectLogEditTitle.Text = uiMessage.get(languageType, "common.message.DataNotPresent");
                    lblProjectLogEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnDelete.Attributes.Add("style", "display:none");
                    btnReturn.Visible = false;
                }

                //是部门经理可以参与
                Project project = new Project();
                project.ProjectID = hidProjectID.Value;
                // The existing comment above calls this the department-manager check. It receives
                // the project and the current session user ID.
                ProcessProjectPermissionFind1 processFind1 = new ProcessProjectPermissionFind1();
                processFind1.Project = project;
                processFind1.CurrentUserID = Session["oaUserID"].ToString();
                processFind1.Invoke();
                //是项目组长可以参与
                project = new Project();
                project.ProjectID = hidProjectID.Value;
                // The existing comment calls this the project-leader check. Save stays visible if
                // either lookup finds a match.
                ProcessProjectPermissionFind2 processFind2 = new ProcessProjectPermissionFind2();
                processFind2.Project = project;
                processFind2.CurrentUserID = Session["oaUserID"].ToString();
                processFind2.Invoke();


                //项目组成员不能编辑
                if ((!processFind1.IsFound) && (!processFind2.IsFound))
                {
                    // Only Save is hidden here, since Delete was already hidden for a new log.
                    btnSave.Visible = false;
                    return;
                }
            }
            else if (!String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //编辑记录
                lblProjectLogEditTitle.Text = uiMessage.get(languageType, "common.department.EditProjectLog");

                hidProjectLogID.Value = Request.QueryString["id"];
                ProjectLog projectLogFind = new ProjectLog();
                projectLogFind.ProjectLogID = hidProjectLogID.Value;

                ProcessProjectLogFind processProjectLogFind = new ProcessProjectLogFind();
                processProjectLogFind.ProjectLog = projectLogFind;
                processProjectLogFind.Invoke();
                if (processProjectLogFind.IsFound)
                {
                    // The project ID is taken from the stored log, not from the query string, so
                    // every later lookup uses the log's own project.
                    hidProjectID.Value = processProjectLogFind.ProjectLog.ProjectID;
                    txtLogTitle.Text = processProjectLogFind.ProjectLog.LogTitle;
                    txtLogContent.Text = processProjectLogFind.ProjectLog.LogContent;
                    lblCreator.Text = uiMessage.get(languageType, "common.label.CreateBy") + uiMessage.get(languageType, "common.label.Colon");
                    LblCreatorValue.Text = processProjectLogFind.ProjectLog.Creator + " " + processProjectLogFind.ProjectLog.CreateTime.ToString();
                    // btnSave_Click writes equal create and modify times, so the modifier line
                    // appears only when the stored times differ.
                    if (processProjectLogFind.ProjectLog.CreateTime != processProjectLogFind.ProjectLog.ModifyTime)
                    {
                        lblModifier.Text = uiMessage.get(languageType, "common.label.LastModifier") + uiMessage.get(languageType, "common.label.Colon");
                        lblModifierValue.Text = processProjectLogFind.ProjectLog.Modifier + " " + processProjectLogFind.ProjectLog.ModifyTime.ToString();
                    }

                    Project projectFind = new Project();
                    projectFind.ProjectID = hidProjectID.Value;

                    ProcessProjectFind processProjectFind = new ProcessProjectFind();
                    processProjectFind.Project = projectFind;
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
                    lblProjectLogEditTitle.Text = uiMessage.get(languageType, "common.message.DataNotPresent");
                    lblProjectLogEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnReturn.Visible = false;
                    btnDelete.Attributes.Add("style", "display:none");
                }
                //是部门经理可以参与
                Project project = new Project();
                project.ProjectID = hidProjectID.Value;
                ProcessProjectPermissionFind1 processFind1 = new ProcessProjectPermissionFind1();
                processFind1.Project = project;
                processFind1.CurrentUserID = Session["oaUserID"].ToString();
                processFind1.Invoke();
                //编辑者可以编辑自己创建的内容
                if ((!processFind1.IsFound) && ((!processProjectLogFind.IsFound) || (!(processProjectLogFind.ResultSet.Tables[0].Rows[0]["Creator"].ToString() == Session["oaUserID"].ToString()))))
                {
                    btnSave.Visible = false;
                    btnDelete.Attributes.Add("style", "display:none");
                    return;
                }
            }
            else
            {
                // With neither query parameter there is nothing to show, so Save, Return and
                // Delete are all hidden.
                lblProjectLogEditTitle.Text = uiMessage.get(languageType, "common.message.DataNotPresent");
                lblProjectLogEditTitle.ForeColor = System.Drawing.Color.Red;
                btnSave.Visible = false;
                btnReturn.Visible = false;
                btnDelete.Attributes.Add("style", "display:none");
            }
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Both IDs are needed. On a new-log page hidProjectLogID is empty, so this handler does
        // nothing.
        if ((!String.IsNullOrEmpty(hidProjectLogID.Value))
            && (!String.IsNullOrEmpty(hidProjectID.Value)))
        {
            // Permission is checked again at click time, independently of what Page_Load hid.
            if (FindEditableLog() == null)
            {
                return;
            }

            ProjectLog projectLogRemove = new ProjectLog();
            projectLogRemove.ProjectLogID = hidProjectLogID.Value;

            ProcessProjectLogRemove processProjectLogRemove = new ProcessProjectLogRemove();
            processProjectLogRemove.ProjectLog = projectLogRemove;
            processProjectLogRemove.Invoke();

            // Response.Redirect ends the current response after the removal.
            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    //保存
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the two required-field validators on title and content.
        if (Page.IsValid)
        {
            ProjectLog projectLogModify = new ProjectLog();
            //当记录没有ID则新建记录
            if (String.IsNullOrEmpty(hidProjectLogID.Value))
            {
                // A new log gets a fresh GUID string as its ID.
                projectLogModify.ProjectLogID = Guid.NewGuid().ToString();
            }
            else
            {
                projectLogModify.ProjectLogID = hidProjectLogID.Value;
            }
            if (!String.IsNullOrEmpty(hidProjectID.Value))
            {
                projectLogModify.ProjectID = hidProjectID.Value;
            }
            else
            {
                // Without a project ID nothing is saved and the page stays as it is.
                return;
            }
            // New logs need a match from either project permission lookup. Existing logs must pass
            // FindEditableLog.
            if (String.IsNullOrEmpty(hidProjectLogID.Value))
            {
                //是部门经理可以参与
                Project project = new Project();
                project.ProjectID = hidProjectID.Value;
                ProcessProjectPermissionFind1 processFind1 = new ProcessProjectPermissionFind1();
                processFind1.Project = project;
                processFind1.CurrentUserID = Session["oaUserID"].ToString();
                processFind1.Invoke();
                //是项目组长可以参与
                ProcessProjectPermissionFind2 processFind2 = new ProcessProjectPermissionFind2();
                processFind2.Project = project;
                processFind2.CurrentUserID = Session["oaUserID"].ToString();
                processFind2.Invoke();
                if ((!processFind1.IsFound) && (!processFind2.IsFound))
                {
                    return;
                }
            }
            else
            {
                ProcessProjectLogFind editableLog = FindEditableLog();
                // The hidden project ID must equal the stored log's project ID, so a save cannot
                // attach an existing log to a different project.
                if ((editableLog == null) || (editableLog.ProjectLog.ProjectID != hidProjectID.Value))
                {
                    return;
                }
            }
            // The title is trimmed but the content is stored as typed.
            projectLogModify.LogTitle = txtLogTitle.Text.Trim();
            projectLogModify.LogContent = txtLogContent.Text;
            // Creator and CreateTime are set to the current user and the current time on every
            // save, edits included, and ModifyTime copies CreateTime exactly.
            projectLogModify.Creator = Session["oaUserID"].ToString();
            projectLogModify.CreateTime = System.DateTime.Now;
            projectLogModify.Modifier = Session["oaUserID"].ToString();
            projectLogModify.ModifyTime = projectLogModify.CreateTime;

            ProcessProjectLogModify processProjectLogModify = new ProcessProjectLogModify();
            processProjectLogModify.ProjectLog = projectLogModify;
            // One modify process handles both new and existing logs, keyed by ProjectLogID.
            processProjectLogModify.Invoke();

            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    //返回项目信息页面
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // With no project ID, for example after a not-present load, the click does nothing.
        if (!String.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }

    /// <summary>
    /// The log hidProjectLogID names, found, when the user may change it: a manager of its project
    /// (as Page_Load allows) or its creator; otherwise null.
    /// </summary>
    private ProcessProjectLogFind FindEditableLog()
    {
        ProjectLog projectLogFind = new ProjectLog();
        projectLogFind.ProjectLogID = hidProjectLogID.Value;
        ProcessProjectLogFind processProjectLogFind = new ProcessProjectLogFind();
        processProjectLogFind.ProjectLog = projectLogFind;
        processProjectLogFind.Invoke();
        if (!processProjectLogFind.IsFound)
        {
            return null;
        }
        //是部门经理可以参与
        Project project = new Project();
        // Permission is judged against the stored log's project, not the hidden project ID.
        project.ProjectID = processProjectLogFind.ProjectLog.ProjectID;
        ProcessProjectPermissionFind1 processFind1 = new ProcessProjectPermissionFind1();
        processFind1.Project = project;
        processFind1.CurrentUserID = Session["oaUserID"].ToString();
        processFind1.Invoke();
        //编辑者可以编辑自己创建的内容
        if ((!processFind1.IsFound) && (!(processProjectLogFind.ResultSet.Tables[0].Rows[0]["Creator"].ToString() == Session["oaUserID"].ToString())))
        {
            return null;
        }
        // Returns the whole find process so callers can compare ProjectLog.ProjectID without
        // running a second lookup.
        return processProjectLogFind;
    }
}
