/*
 * Edits one role (its sequence number, five language names and member list), or creates a new role
 * when the query string has no id. On first load, Page_Load fills localized labels. For an
 * existing role it loads the role and its members, plus a department/user tree and a
 * user-to-department list; for a new role it hides membership and proposes the next sequence
 * number. btnSave_Click writes the role fields and btnSave2_Click writes the member ids held in
 * hidRoleMember. Each first tests a bit of the ADRight session value and then page validity.
 * btnDelete_Click removes a non-preset role, and every write ends by sending the parent frame to
 * RolesPermissions.aspx.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administration_RoleEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int Language;
            try
            {
                // A missing or non-numeric session language throws, and the catch falls back to
                // simplified Chinese.
                Language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                Language = (short)SystemLanguage.SIMPLIFIED_CHINESE;
            }

            UIMessageManager uiMessage = UIMessageManager.getInstance();

            // The delete-confirmation title, message and button captions are carried in hidden
            // fields so they are available in the rendered page.
            hidTitle.Value = uiMessage.get(Language, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessage.get(Language, "common.message.DeleteWarning");
            hidYes.Value = uiMessage.get(Language, "common.button.OK");
            hidNo.Value = uiMessage.get(Language, "common.button.Cancel");

            lblRoleName.Text = uiMessage.get(Language, "common.administration.RoleName");

            //序号
            lblSequece.Text = uiMessage.get(Language, "common.administration.Sequence") + uiMessage.get(Language, "common.label.Colon");
            //简体中文
            lblRoleName1.Text = uiMessage.get(Language, "common.administration.SimplifiedChinese") + uiMessage.get(Language,"common.label.Colon");
            //繁体中文
            lblRoleName2.Text = uiMessage.get(Language, "common.administration.TraditionalChinese") + uiMessage.get(Language, "common.label.Colon");
            //英文
            lblRoleName3.Text = uiMessage.get(Language, "common.administration.English") + uiMessage.get(Language, "common.label.Colon");
            //日文
            lblRoleName4.Text = uiMessage.get(Language, "common.administration.Japanese") + uiMessage.get(Language, "common.label.Colon");
            //韩文
            lblRoleName5.Text = uiMessage.get(Language, "common.administration.Korean") + uiMessage.get(Language, "common.label.Colon");

            btnSave.Text = uiMessage.get(Language, "common.button.Save");
            // Both save buttons get the same caption, but they post to different handlers: one
            // saves the role fields, the other the member list.
            btnSave2.Text = uiMessage.get(Language, "common.button.Save");
            valrRoleName3.ErrorMessage = uiMessage.get(Language, "common.message.EnglishNeed");            
            //角色成员
            lblRoleMember.Text = uiMessage.get(Language, "common.administration.RoleMembers");

            // These controls are set through Value rather than Text, so they are HTML input
            // controls and not WebControls buttons.
            btnSelectStaff.Value = uiMessage.get(Language, "common.button.SelectStaff");
            btnRemoveStaff.Value = uiMessage.get(Language, "common.button.RemoveStaff");
            //选择员工
            lblSelectStaff.Text = uiMessage.get(Language, "common.mail.SelectStaff");
            //按部门选择
            lblSelectByDepartment.Text = uiMessage.get(Language, "common.mail.SelectByDepartment");
            btnOK.Value = uiMessage.get(Language, "common.button.OK");
            btnEditRolePermission.Text = uiMessage.get(Language, "common.button.EditRolePermission");
            btnDelete.Value = uiMessage.get(Language, "common.button.Delete");

            valxName1.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");
            valxName2.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");
            valxName3.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");
            valxName4.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");
            valxName5.ErrorMessage = uiMessage.get(Language, "common.message.NameContainIllegalCharacter");

            // The button is still rendered but hidden with CSS, whereas Visible = false would
            // leave it out of the page.
            btnDeleteTrue.Attributes.Add("style", "display:none");

            // A non-empty id means an existing role is being edited; an empty one goes to the
            // new-role branch below.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //构造成员清单
                hidRoleID.Value = Request.QueryString["id"];
                lblTitle.Text = uiMessage.get(Language, "common.administration.RoleInfo");
                Role role = new Role();
                role.RoleID = hidRoleID.Value;
                ProcessRoleFind findRole = new ProcessRoleFind();
                findRole.Role = role;
                findRole.Invoke();
                if (findRole.IsFound)
                {
                    txtSequence.Text = findRole.Role.Sequence.ToString();
                    txtRoleName1.Text = findRole.Role.RoleName1;
                    txtRoleName2.Text = findRole.Role.RoleName2;
                    txtRoleName3.Text = findRole.Role.RoleName3;
                    txtRoleName4.Text = findRole.Role.RoleName4;
                    txtRoleName5.Text = findRole.Role.RoleName5;
                    // For system-preset roles, the name boxes get the HTML readonly attribute and
                    // the read-only style class.
                    if (findRole.Role.SystemPreset)
                    {
                        txtRoleName1.Attributes.Add("Readonly", "true");
                        txtRoleName2.Attributes.Add("Readonly", "true");
                        txtRoleName3.Attributes.Add("Readonly", "true");
                        txtRoleName4.Attributes.Add("Readonly", "true");
                        txtRoleName5.Attributes.Add("Readonly", "true");
                        txtRoleName1.CssClass = "txtreadonly";
                        txtRoleName2.CssClass = "txtreadonly";
                        txtRoleName3.CssClass = "txtreadonly";
                        txtRoleName4.CssClass = "txtreadonly";
                        txtRoleName5.CssClass = "txtreadonly";

                        //预设角色不能删除
                        btnDelete.Visible = false;
                    }
                }

                RoleMember roleMember = new RoleMember();
                roleMember.RoleID = hidRoleID.Value;
                ProcessRoleMembersFind findRoleMembers = new ProcessRoleMembersFind();
                findRoleMembers.RoleMember = roleMember;
                findRoleMembers.Invoke();
                if (findRoleMembers.IsFound)
                {
                    foreach (DataRow drRoleMember in findRoleMembers.ResultSet.Tables[0].Rows)
                    {
                        // Each entry reads "[department] name", with "(foreign name)" appended
                        // only when one exists; for example, D, N and F give "[D] N(F)".
                        string member = "[" + drRoleMember["DepartmentName"].ToString() + "] " + drRoleMember["EndUserName"].ToString();
                        if (!string.IsNullOrEmpty(drRoleMember["ForeignName"].ToString()))
                            member = member + "(" + drRoleMember["ForeignName"] + ")";
                        // The list item value is the user id, so the list and hidRoleMember name
                        // the same users.
                        lstRoleMember.Items.Add(new ListItem(member, drRoleMember["EndUserID"].ToString()));
                        // Every id is followed by a comma, so two members give "a,b,";
                        // btnSave2_Click strips the last comma before saving.
                        hidRoleMember.Value = hidRoleMember.Value + drRoleMember["EndUserID"].ToString() + ",";
                    }
                }

                Setting setting = new Setting();
                // The current user's settings supply NameMode, which is passed to the tree builder
                // as showFlag; a missing oaUserID makes ToString throw.
                setting.EndUserID = Session["oaUserID"].ToString();
                ProcessSettingFind findSetting = new ProcessSettingFind();
                findSetting.Setting = setting;
                findSetting.GetValidSetting();
                bool showFlag = findSetting.Setting.NameMode;

                //构造部门和人员树
                if (tvwDepartment.Nodes.Count == 0)
                {
                    ProcessDepartmentRootFind findDepartmentRoot = new ProcessDepartmentRootFind();
                    Department department = new Department();
                    findDepartmentRoot.Department = department;
                    findDepartmentRoot.Invoke();
                    if (findDepartmentRoot.IsRootDepartmentCreated)
                    {
                        tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                        if (findDepartmentRoot.IsRootDepartmentCreated)
                            Functions.CreateDepartmentUserTree(tvwDepartment, showFlag, "Role", false, Language);
                    }
                }

                ProcessEndUserFindAll findEndUser = new ProcessEndUserFindAll();
                findEndUser.Invoke();
                if (findEndUser.IsEndUserFound)
                {
                    // Each user id is paired with its department name, giving a lookup from user
                    // to department in the page.
                    foreach (DataRow dr in findEndUser.ResultSet.Tables[0].Rows)
                        lstUserDepartment.Items.Add(new ListItem(dr["DepartmentName"].ToString(), dr["EndUserID"].ToString()));
                }
            }
            else
            {
                lblTitle.Text = uiMessage.get(Language, "common.administration.NewRole");
                btnDelete.Visible = false;
                btnEditRolePermission.Visible = false;
                // A role that does not exist yet has no id, so membership, permissions and delete
                // are hidden until it is saved.
                divRoleMember.Visible = false;

                ProcessRolesFind findRoles = new ProcessRolesFind();
                findRoles.Invoke();
                if (findRoles.IsFound)
                {
                    int recordCount = findRoles.ResultSet.Tables[0].Rows.Count;
                    // The next sequence is the last row's Sequence plus one, so rows ending in 7
                    // give 8; it is the highest value only when the rows come ordered by Sequence.
                    txtSequence.Text = (int.Parse(findRoles.ResultSet.Tables[0].Rows[recordCount - 1]["Sequence"].ToString()) + 1).ToString();
                }
                else
                {
                    // With no roles at all, numbering starts at 1.
                    txtSequence.Text = "1";
                }
            }

            // This page tests a different ADRight bit from the department page; without the
            // session value or that bit, the permission and both save buttons are hidden.
            if (Session["ADRight"] == null)
            {
                btnEditRolePermission.Visible = false;
                btnSave.Visible = false;
                btnSave2.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    btnEditRolePermission.Visible = false;
                    btnSave.Visible = false;
                    btnSave2.Visible = false;
                }
            }
        }
    }

    protected void btnEditRolePermission_Click(object sender, EventArgs e)
    {
        //转到权限设置页面
        Response.Redirect("PermissionEidt.aspx?id=" + hidRoleID.Value + "&type=" + (int)PermissionType.RolePermissionType);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The rights test is repeated on the server, and the handler returns without writing if it
        // fails.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0) return;
        if (IsValid)
        {
            Role role = new Role();

            // A new role gets a fresh GUID here and an existing one keeps its id; both are passed
            // to ProcessRoleModify.
            if (string.IsNullOrEmpty(hidRoleID.Value))
            {
                role.RoleID = Guid.NewGuid().ToString();
            }
            else
            {
                role.RoleID = hidRoleID.Value;
            }

            role.RoleName1 = txtRoleName1.Text;
            role.RoleName2 = txtRoleName2.Text;
            role.RoleName3 = txtRoleName3.Text;
            role.RoleName4 = txtRoleName4.Text;
            role.RoleName5 = txtRoleName5.Text;
            try
            {
                // Text that is not a whole number falls back to sequence 1 instead of failing the
                // save.
                role.Sequence = int.Parse(txtSequence.Text);
            }
            catch
            {
                role.Sequence = 1;
            }
            ProcessRoleModify processRole = new ProcessRoleModify();
            processRole.Role = role;
            processRole.Invoke();

            //重新加载框架页面            
            Response.Write("<script language='javascript'>parent.location.href='RolesPermissions.aspx'</script>");
        }
    }

    protected void btnSave2_Click(object sender, EventArgs e)
    {
        // Same rights bit as btnSave_Click.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0) return;
        if (IsValid)
        {
            //去掉结尾的逗号
            if (!string.IsNullOrEmpty(hidRoleMember.Value))
                hidRoleMember.Value = hidRoleMember.Value.Substring(0, hidRoleMember.Value.Length - 1);
            // The member ids go as one comma-separated string, for example "a,b"; an empty hidden
            // value sends an empty string.
            RoleMember roleMember = new RoleMember();
            roleMember.RoleID = hidRoleID.Value;
            ProcessRoleMembersModify modifyRoleMembers = new ProcessRoleMembersModify();
            modifyRoleMembers.RoleMember = roleMember;
            modifyRoleMembers.EndUserIDs = hidRoleMember.Value;
            modifyRoleMembers.Invoke();

            //重新加载框架页面
            Response.Write("<script language='javascript'>parent.location.href='RolesPermissions.aspx'</script>");
        }
    }

    protected void checkNameFormat1(object sender, ServerValidateEventArgs e)
    {
        // Each of the five name boxes has its own handler, all using the same legality rule.
        e.IsValid = Functions.checkNameLegality2(txtRoleName1.Text);
    }

    protected void checkNameFormat2(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality2(txtRoleName2.Text);
    }

    protected void checkNameFormat3(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality2(txtRoleName3.Text);
    }

    protected void checkNameFormat4(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality2(txtRoleName4.Text);
    }

    protected void checkNameFormat5(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = Functions.checkNameLegality2(txtRoleName5.Text);
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Deleting needs the same rights bit as saving.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            return;
        // Nothing happens for a role that has not been saved yet.
        if (!string.IsNullOrEmpty(hidRoleID.Value))
        {
            //预设角色不能删除
            Role presetCheck = new Role();
            // The preset flag is read again from the role lookup, so a preset role is not removed
            // even if a delete post arrives.
            presetCheck.RoleID = hidRoleID.Value;
            ProcessRoleFind findRole = new ProcessRoleFind();
            findRole.Role = presetCheck;
            findRole.Invoke();
            if (findRole.IsFound && findRole.Role.SystemPreset)
                return;
            // Any exception from the removal is caught and dropped, and the reload script is
            // written either way.
            try
            {
                ProcessRoleRemove processRole = new ProcessRoleRemove();
                Role role = new Role();
                role.RoleID = hidRoleID.Value;
                processRole.Role = role;
                processRole.Invoke();
            }
            catch
            {
            }

            //重新加载框架页面
            Response.Write("<script language='javascript'>parent.location.href='RolesPermissions.aspx'</script>");
        }
    }
}
