/*
 * Manages the users authorized for one project, identified by the id query-string value. The first
 * load fills localized captions, a department/user tree, a department list, the project's details
 * and its current authorized users, and hides Save when the permission check fails. The hidden
 * field hidRoleMember carries the chosen user IDs between load and save as a comma-separated
 * string. Save repeats the permission check, compares the stored users with that string, sends one
 * message to the newly added IDs, writes the whole string back, and redirects to ProjectEdit.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using System.Data;

/// <summary>
/// Code-behind page whose control fields are filled in by the page built from its markup; the
/// handlers below read and write them.
/// </summary>
public class DepartmentAffair_ProjectEndUser : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblProjectEndUserTitle;
    protected System.Web.UI.WebControls.HiddenField hidProjectID;
    protected System.Web.UI.WebControls.Label lblProjectTitle;
    protected System.Web.UI.WebControls.Label lblProjectTitleValue;
    protected System.Web.UI.WebControls.Label lblDepartment;
    protected System.Web.UI.WebControls.Label lblDepartmentValue;
    protected System.Web.UI.WebControls.Label lblProjectLeader;
    protected System.Web.UI.WebControls.Label lblProjectLeaderValue;
    protected System.Web.UI.WebControls.Label lblRoleMember;
    /// <summary>
    /// Comma-separated authorized user IDs, each followed by a comma, for example "a,b,"; Page_Load
    /// writes it and btnSave_Click reads it.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hidRoleMember;
    protected System.Web.UI.WebControls.ListBox lstRoleMember;
    protected System.Web.UI.WebControls.ListBox lstUserDepartment;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnSelectStaff;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnRemoveStaff;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divRoleMember;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btnReturn;
    protected System.Web.UI.WebControls.Label lblSelectStaff;
    protected System.Web.UI.WebControls.Label lblSelectByDepartment;
    protected System.Web.UI.WebControls.TreeView tvwDepartment;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnOK;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

        // Runs only on the first request; on postbacks the controls keep their contents through
        // view state and are not refilled.
        if (!IsPostBack)
        {
            int languageInUse;
            // A missing session key, a non-number or a value outside the short range all throw and
            // fall back to language 3.
            try
            {
                languageInUse = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageInUse=3;
            }
            UIMessageManager ui = UIMessageManager.getInstance();

            
            lblProjectEndUserTitle.Text = ui.get(languageInUse, "common.department.AuthorizedUserManagement");
            lblProjectTitle.Text = ui.get(languageInUse, "common.department.ProjectTitle") + ui.get(languageInUse, "common.label.Colon");
            lblDepartment.Text = ui.get(languageInUse, "common.administration.Department") + ui.get(languageInUse, "common.label.Colon");
            lblProjectLeader.Text = ui.get(languageInUse, "common.department.ProjectLeader") + ui.get(languageInUse, "common.label.Colon");
            lblRoleMember.Text = ui.get(languageInUse, "common.button.AuthorizedUser");
            btnOK.Value = ui.get(languageInUse, "common.button.OK");
            btnReturn.Text = ui.get(languageInUse, "common.button.Return");
            btnSave.Text = ui.get(languageInUse, "common.button.Save");
            btnSelectStaff.Value = ui.get(languageInUse, "common.button.SelectStaff");
            btnRemoveStaff.Value = ui.get(languageInUse, "common.button.RemoveStaff");
            lblSelectStaff.Text = ui.get(languageInUse, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = ui.get(languageInUse, "common.mail.SelectByDepartment");


            Setting setting = new Setting();
            // Reads the user ID from session with no null check, so an expired session throws
            // here.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind pFindSetting = new ProcessSettingFind();
            pFindSetting.Setting = setting;
            pFindSetting.GetValidSetting();
            //取用戶設置
            bool nameMode = pFindSetting.Setting.NameMode;

            // Builds the tree only when it has no nodes yet.
            if (tvwDepartment.Nodes.Count == 0)
            {
                #region department member tree
                ProcessDepartmentRootFind processFind = new ProcessDepartmentRootFind();//find the root department
                Department department = new Department();
                processFind.Department = department;
                processFind.Invoke();
                if (processFind.IsRootDepartmentCreated == true)
                {
                    // Calls the client-side OnClientTreeNodeChecked function on any click inside
                    // the tree.
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");

                    if (processFind.IsRootDepartmentCreated == true)
                    {
                        //department member tree
                        Functions.CreateDepartmentUserTree(tvwDepartment, nameMode, "Role", false, languageInUse);
                    }

                }
                #endregion
            }


            ProcessEndUserFindAll personFindAllProcess = new ProcessEndUserFindAll();
            personFindAllProcess.Invoke();
            if (personFindAllProcess.IsEndUserFound == true)
            {
                foreach (System.Data.DataRow r in personFindAllProcess.ResultSet.Tables[0].Rows)
                {
                    // The department name is the visible text and the user ID is the value, so one
                    // item is added for each row found.
                    lstUserDepartment.Items.Add(new ListItem(r["DepartmentName"].ToString(), r["EndUserID"].ToString()));
                }
            }

            // Without an id, the else branch at the end shows the not-found message and hides both
            // buttons.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                this.hidProjectID.Value = Request.QueryString["id"];

                #region 项目基本信息
                Project project = new Project();
                project.ProjectID = hidProjectID.Value;

                ProcessProjectFind projectFindProcess = new ProcessProjectFind();
                projectFindProcess.Project = project;
                projectFindProcess.Invoke();
                // On a miss, the title becomes the not-found message in red, and both Save and
                // Return are hidden.
                if (projectFindProcess.IsFound == true)
                {
                    lblDepartmentValue.Text = projectFindProcess.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
                    lblProjectTitleValue.Text = projectFindProcess.Project.ProjectName;
                    lblProjectLeaderValue.Text = projectFindProcess.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
                }
                else
                {
                    lblProjectEndUserTitle.Text = ui.get(languageInUse, "common.message.DataNotPresent");
                    lblProjectEndUserTitle.ForeColor = Color.Red;
                    btnSave.Visible = false;
                    btnReturn.Visible = false;
                }
                #endregion


                #region 取授权用户
                project = new Project();
                project.ProjectID = hidProjectID.Value;

                ProcessProjectEndUsersFind roleFindProcess = new ProcessProjectEndUsersFind();
                roleFindProcess.Project = project;
                roleFindProcess.Invoke();
                if (roleFindProcess.IsFound == true)
                {
                    foreach (System.Data.DataRow r in roleFindProcess.ResultSet.Tables[0].Rows)
                    {
                        // Builds the item text as "[Department] Name", and adds "(ForeignName)"
                        // only when a foreign name is present.
                        string itemText = "[" + r["DepartmentName"].ToString() + "] " + r["EndUserName"].ToString();
                        if (!string.IsNullOrEmpty(r["ForeignName"].ToString()))
                        {
                            itemText += "(" + r["ForeignName"] + ")";
                        }
                        lstRoleMember.Items.Add(new ListItem(itemText, r["EndUserID"].ToString()));
                        // Appends each ID with a trailing comma; the field starts empty because
                        // this runs only on the first load.
                        hidRoleMember.Value += r["EndUserID"].ToString()+",";
                    }
                }
                #endregion

                project = new Project();
                project.ProjectID = hidProjectID.Value;

                ProcessProjectPermissionFind1 permissionProcess = new ProcessProjectPermissionFind1();
                permissionProcess.Project = project;
                permissionProcess.CurrentUserID = Session["oaUserID"].ToString();
                permissionProcess.Invoke();
                // A user without project permission can still see the list, but Save is hidden;
                // Return stays visible.
                if (permissionProcess.IsFound == false)
                {
                    btnSave.Visible = false;
                    return;
                }
            }
            else
            {
                // Same not-found display as a missing project, used when no id is given.
                lblProjectEndUserTitle.Text = ui.get(languageInUse, "common.message.DataNotPresent");
                lblProjectEndUserTitle.ForeColor = Color.Red;
                btnSave.Visible = false;
                btnReturn.Visible = false;
            }
        }

    }
    /// <summary>
    /// Redirects back to the project's edit page only when a project ID is held; otherwise the
    /// postback just reloads this page.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            if (!string.IsNullOrEmpty(hidProjectID.Value))
            {
                Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
            }
        }
    }
    /// <summary>
    /// Saves the authorized users: the permission is checked again on the server because hiding
    /// Save on load does not stop a posted click.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            if (!string.IsNullOrEmpty(hidProjectID.Value))
            {

                Project project = new Project();
                project.ProjectID = hidProjectID.Value;

                ProcessProjectPermissionFind1 permissionProcess = new ProcessProjectPermissionFind1();
                permissionProcess.Project = project;
                permissionProcess.CurrentUserID = Session["oaUserID"].ToString();
                permissionProcess.Invoke();
                if (permissionProcess.IsFound == false)
                {
                    btnSave.Visible = false;
                    return;
                }

                List<string> originalUsers = new List<string>();
                List<string> currentUsers = new List<string>();

                ProcessProjectEndUsersFind roleFindProcess = new ProcessProjectEndUsersFind();
                roleFindProcess.Project = project;
                roleFindProcess.Invoke();
                if (roleFindProcess.IsFound == true)
                {
                    foreach (System.Data.DataRow r in roleFindProcess.ResultSet.Tables[0].Rows)
                    {
                        originalUsers.Add(r["EndUserID"].ToString());
                    }
                }

                // Split keeps the empty string after the trailing comma, for example "a," gives
                // ["a", ""].
                string[] gotUsers = hidRoleMember.Value.Split(',');
                foreach (string gotUser in gotUsers)
                {
                    currentUsers.Add(gotUser);
                }

                // Removes each already stored ID from currentUsers, so whatever is left counts as
                // newly added; Remove drops only the first match, so a duplicated ID leaves one
                // copy behind.
                foreach (string user in originalUsers)
                {
                    int count = currentUsers.Where(n => n == user).Count();
                    if (count > 0)//相同则从currentUsers里去除，剩下都是新增
                    {
                        currentUsers.Remove(user);
                    }
                }

                // Worked case with no additions: stored ["a"], hidden "a,", currentUsers ["a", ""]
                // becomes [""] and names becomes ",", which is trimmed to "" below, so no message
                // is sent.
                string names = string.Empty;
                foreach (string user in currentUsers)
                {
                    names += user + ",";
                }

                if (!string.IsNullOrEmpty(names))
                {
                    // Trims the single trailing comma added by the loop above.
                    if (names.LastIndexOf(',') == names.Length - 1)
                    {
                        names = names.Substring(0, names.Length - 1);
                    }
                }

                // Sends a message only when at least one non-empty new ID is left.
                if (!string.IsNullOrEmpty(names))
                {
                    ProcessProjectFind findRelatedProcess = new ProcessProjectFind();
                    findRelatedProcess.Project = project;
                    findRelatedProcess.Invoke();



                    #region 取得当前用户
                    FenlaNor.Common.EndUser endUser = new FenlaNor.Common.EndUser();
                    endUser.EndUserID = Session["oaUserID"].ToString();
                    ProcessEndUserFind processfind1 = new ProcessEndUserFind();
                    processfind1.EndUser = endUser;
                    processfind1.Invoke();
                    string endUserName = "";
                    if (processfind1.IsFound == true)
                    {
                        // Sender name in the form "Name(ForeignName)"; it stays empty when the
                        // current user is not found.
                        endUserName = processfind1.EndUser.EndUserName + "(" + processfind1.EndUser.ForeignName + ")";
                    }
                    #endregion
                    #region 发消息给ADD用户
                    FenlaNor.Common.Message m = new FenlaNor.Common.Message();
                    m.SenderID = Constants.EMPTYGUID;
                    // A single message is addressed to the comma-separated list of all newly added
                    // IDs.
                    m.ReceiverID = names;
                    m.IsRead = false;
                    // Builds the text from brace tokens, the sender's name and the project name
                    // after it passes through StringProcessor.getSubStr with 50.
                    m.MessageContent = "{3}" + endUserName + "{01}{6}" + StringProcessor.getSubStr(findRelatedProcess.Project.ProjectName, 50) + "{02}";
                    m.CreateTime = DateTime.Now;
                    // The read time is set equal to the creation time even though the message is
                    // marked unread.
                    m.ReadTime = m.CreateTime;
                    m.MessageType = Constants.MESSAGETYPE_PROJECTALERT2;
                    m.ObjectID = project.ProjectID;
                    ProcessMessageModify pMessageModify = new ProcessMessageModify();
                    pMessageModify.Message = m;
                    pMessageModify.Invoke(); 
                    #endregion
                }
                
                ProcessProjectEndUserModify processProjectEndUserModify = new ProcessProjectEndUserModify();
                processProjectEndUserModify.Project = project;
                // Writes the whole raw hidden value, including its trailing comma, and not just
                // the new IDs, so this call receives the full current list.
                processProjectEndUserModify.EndUserIDs = hidRoleMember.Value;
                processProjectEndUserModify.Invoke();

                // Runs after the write, so the user returns to the project's edit page once the
                // list is saved.
                Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
            }
        }

    }
}
