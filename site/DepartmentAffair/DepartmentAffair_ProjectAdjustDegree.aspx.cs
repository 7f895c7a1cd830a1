/*
 * Shows one project's department, title, leader and current completion degree, and lets a
 * permitted user set a new whole-number degree. On the first load it localizes every label through
 * UIMessageManager, copies the project ID from the query string into a hidden field, and looks up
 * the project and the user's permission. The hidden field then carries that ID across postbacks.
 * The OK handler checks permission again before saving through ProcessProjectModifyDegree, and
 * both OK and Return go back to ProjectEdit.aspx for the same ID. checkPercent is a server
 * validation handler that limits the entry to 0 through 100.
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

public partial class DepartmentAffair_ProjectAdjustDegree : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request, not on postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLanguage;
            try
            {
                // A missing session entry makes ToString throw and a non-number makes int.Parse
                // throw, and in either case the catch falls back to language 3.
                intLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguage = 3;
            }

            UIMessageManager msgManager = UIMessageManager.getInstance();

            lblAdjustTitle.Text = msgManager.get(intLanguage, "common.department.AdjustCompletionDegree");
            lblProjectTitle.Text = msgManager.get(intLanguage, "common.department.ProjectTitle") +
                msgManager.get(intLanguage, "common.label.Colon");
            lblDepartment.Text = msgManager.get(intLanguage, "common.administration.Department") +
                    msgManager.get(intLanguage, "common.label.Colon");
            lblProjectLeader.Text = msgManager.get(intLanguage, "common.department.ProjectLeader") +
                msgManager.get(intLanguage, "common.label.Colon");
            lblCompletionDegree.Text = msgManager.get(intLanguage, "common.department.CurrentCompletionDegree") +
                msgManager.get(intLanguage, "common.label.Colon");
            lblCompletionDegreeNew.Text = msgManager.get(intLanguage, "common.department.AdjustedTo") +
                msgManager.get(intLanguage, "common.label.Colon");
            
            valrCompletionDegree.ErrorMessage = msgManager.get(intLanguage, "common.message.IntegerNeed");
            valxCompletionDegree.ErrorMessage = msgManager.get(intLanguage, "common.message.IntergerRange");
            btnOK.Text = msgManager.get(intLanguage, "common.button.OK");
            btnReturn.Text = msgManager.get(intLanguage, "common.button.Return");

            // The id from the query string is copied to hidProjectID so that the button handlers,
            // which run on postbacks, can still read it.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                hidProjectID.Value = Request.QueryString["id"];

                Project project = new Project();
                project.ProjectID = hidProjectID.Value;

                ProcessProjectFind processProjectFind = new ProcessProjectFind();
                processProjectFind.Project = project;
                processProjectFind.Invoke();
                
                // Department and leader names come from the first row of the lookup's result
                // table, while title and degree come from the filled-in Project object.
                if (processProjectFind.IsFound)
                {
                    lblDepartmentValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                    lblProjectTitleValue.Text = processProjectFind.Project.ProjectName;
                    lblProjectLeaderValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
                    lblCompletionDegreeValue.Text = processProjectFind.Project.CompletionDegree.ToString();

                    project = new Project();
                    project.ProjectID = hidProjectID.Value;

                    // Permission is looked up for the project with the logged-in user's ID.
                    // Without a match only OK is hidden, so the user still sees the data and can
                    // go back.
                    ProcessProjectPermissionFind1 processProjectPermissionFind1 = new ProcessProjectPermissionFind1();
                    processProjectPermissionFind1.Project = project;
                    processProjectPermissionFind1.CurrentUserID = Session["oaUserID"].ToString();
                    processProjectPermissionFind1.Invoke();
 
                    if (!processProjectPermissionFind1.IsFound)
                    {
                        btnOK.Visible = false;
                        return;
                    }
                }
                else
                {
                    // When no project is found, the title label turns into a red not-found message
                    // and OK is hidden. Return stays visible because the hidden ID is already set.
                    lblProjectTitle.Text = msgManager.get(intLanguage, "common.message.DataNotPresent");
                    lblProjectTitle.ForeColor = System.Drawing.Color.Red;
                    btnOK.Visible = false;
                    return;
                }
            }
            else
            {
                // With no id at all, Return is hidden too, because its handler redirects only when
                // the hidden ID is not empty.
                lblProjectTitle.Text = msgManager.get(intLanguage, "common.message.DataNotPresent");
                lblProjectTitle.ForeColor = System.Drawing.Color.Red;
                btnOK.Visible = false;
                btnReturn.Visible = false;
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Proceeds only when the page validators pass and the hidden field holds a project ID.
        if (IsValid && !string.IsNullOrEmpty(hidProjectID.Value))
        {
            Project permissionProject = new Project();
            permissionProject.ProjectID = hidProjectID.Value;

            // The permission check is repeated here, so a postback from a user without access ends
            // without saving even though page load hid the button.
            ProcessProjectPermissionFind1 processProjectPermissionFind1 = new ProcessProjectPermissionFind1();
            processProjectPermissionFind1.Project = permissionProject;
            processProjectPermissionFind1.CurrentUserID = Session["oaUserID"].ToString();
            processProjectPermissionFind1.Invoke();

            if (!processProjectPermissionFind1.IsFound)
            {
                return;
            }

            Project project = new Project();
            project.ProjectID = hidProjectID.Value;
            // The trimmed text is parsed as a whole number, so " 75 " is saved as 75.
            project.CompletionDegree = int.Parse(txtCompletionDegree.Text.Trim());
            // The current user and time are stored as the Creator and CreateTime of the
            // adjustment.
            project.Creator = Session["oaUserID"].ToString();
            project.CreateTime = DateTime.Now;
            
            ProcessProjectModifyDegree objProcess = new ProcessProjectModifyDegree();
            objProcess.Project = project;
            objProcess.Invoke();

            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidProjectID.Value))
        {
            Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
        }
    }
    /// <summary>
    /// The trimmed text must parse as an int between 0 and 100 inclusive. "0" and "100" pass, while
    /// "101" and "-1" fail. "7.5" or an empty box also fail, because int.Parse throws into the
    /// catch.
    /// </summary>
    protected void checkPercent(object sender, ServerValidateEventArgs e)
    {
        try
        {
            int intResult = int.Parse(txtCompletionDegree.Text.Trim());
            if (intResult < 0 || intResult > 100)
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
        catch
        {
            e.IsValid = false;
        } 
    }
}
