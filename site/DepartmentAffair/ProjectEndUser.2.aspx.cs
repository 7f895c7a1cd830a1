/*
 * Shows one project's title, department, leader and saved end users, and lets a master user save a
 * new end-user list. On first request Page_Load reads the project id from the query string into
 * hidProjectID, which btnSave_Click and btnReturn_Click read back on later postbacks. The saved
 * end users arrive as a '|'-separated code string; it fills lstRoleMember and is cached unchanged
 * in hidRoleMember, which btnSave_Click passes to GenerateRecord. A missing session or non-master
 * user gets the select, remove and save controls disabled, and btnSave_Click repeats that check on
 * the server.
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


/// <summary>
/// Name:        ProjectEndUser.aspx
/// Function:    Select end users for project.
/// </summary>

public partial class DepartmentAffair_ProjectEndUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Session may hold no UserInfo; the null case is treated as non-master at the check
        // further down.
        UserInfo s_userInfo = (UserInfo)Session["UserInfo"];
           
        if(!IsPostBack)
        {
            Form.Target = "_self";

            //get project information
            string s_projectid = Request.QueryString.Get("projectid");
            // Int32.Parse throws if projectid is missing or not numeric, so this page needs a
            // numeric id in the URL.
            hidProjectID.Value = s_projectid;
            ProjectInfoManager proInfoMgr = new ProjectInfoManager();
            ProjectInfoEntity proInfoEty = proInfoMgr.GetInfoByProjectID(Int32.Parse(hidProjectID.Value));

            //display project basic information
            lblProjectTitleValue.Text = proInfoEty.ProjectTitle;
            ShareMethod methods = new ShareMethod();
            string s_departmentName = methods.GetDepartmentFullName(Int32.Parse(proInfoEty.Department)); 
            lblDepartmentValue.Text = s_departmentName;
            lblProjectLeaderValue.CssClass = "Label";
            // CARE stays the choice when the department code matches none of the four cases below.
            GetUserFromDatabaseChoice getUser = GetUserFromDatabaseChoice.CARE;
            string s_department = proInfoEty.Department;
            switch (Convert.ToInt32(s_department))
            {
                case (Int32)GetUserFromDatabase.KESHAN_TESTING_CENTER:
                    getUser = GetUserFromDatabaseChoice.KESHAN;
                    break;
                case (Int32)GetUserFromDatabase.TESTING_CENTER:
                    getUser = GetUserFromDatabaseChoice.TESTINGCENTER;
                    break;
                case (Int32)GetUserFromDatabase.INSPECTION_RESOURCE_CENTER:
                    getUser = GetUserFromDatabaseChoice.INSPECTION;
                    break;
                case (Int32)GetUserFromDatabase.VERIFICATION_CENTER:
                    getUser = GetUserFromDatabaseChoice.VERIFICATION;
                    break;
            }            
            lblProjectLeaderValue.Text = methods.GetUserNameWithPosition(Int32.Parse(proInfoEty.ProjectLeader), getUser);


            //get data
            UpDateVersionMgr proPersonMagr = new UpDateVersionMgr();
            UpDateVer proEndUser = proPersonMagr.GetProjectEndUser(Int32.Parse(s_projectid));

            //get project end user
            if(proEndUser.ChangedUser != null)
            {
                string proEndUserArr = proEndUser.ChangedUser;
                string userType = proEndUser.ChangedUserType;
                // For example "12|34" gives two codes; each must parse as Int32 in the loop, so an
                // empty ChangedUser or a trailing '|' makes Int32.Parse throw.
                string[] proEndUserList = proEndUserArr.Split('|');
                            
                lstRoleMember.Items.Clear();
                for (int i = 0; i < proEndUserList.Length; i++)
                {
                    lstRoleMember.Items.Add(methods.GetUserNameWithPosition(Int32.Parse(proEndUserList[i]), SelectMethod.GetSelectState(int.Parse(userType)), 40));
                    // Index i matches the item just added only because the list was cleared first
                    // and items are appended in order.
                    lstRoleMember.Items[i].Value = proEndUserList[i];
                }

                //Caching users
                hidRoleMember.Value = proEndUserArr;
            }

            // Disabling here only affects rendering; the save handler checks the same condition
            // again.
            if(s_userInfo == null || !s_userInfo.IsMaster)
            {
                btnSelectStaff.Disabled = true;
                btnRemoveStaff.Disabled = true;
                btnSave.Enabled = false;
            }
        }
        else
        {
            lblSelectByDepartment.CssClass = "Label";
        }

        // Called on every request, first load and postback alike.
        this.MultiBtnManageByPercent(this.btnRemoveStaff.UniqueID);
    }

    /// <summary>
    /// button event: btnSave
    /// </summary> 
    protected void btnSave_Click(object sender, EventArgs e)
    {
        UserInfo s_userInfo = (UserInfo)Session["UserInfo"];
        // Non-master postbacks to save end here, whatever the disabled controls showed.
        if (s_userInfo == null || !s_userInfo.IsMaster)
        {
            return;
        }

        ProductionUpdateSetMgr updateSetMgr = new ProductionUpdateSetMgr();

        //determine end user
        string newEndUserArr = hidRoleMember.Value;

        //save the user
        string s_userType = SelectMethod.GetSelectType(GetUserFromDatabase.PROJECT_END_USER);
        // The cached codes from hidRoleMember, taken as they are, are turned into the stored
        // string together with the end-user type.
        string s_userCodes = updateSetMgr.GenerateRecord(newEndUserArr, s_userType, false);

        //update RoleMember
        UpDateVer proEnduser = new UpDateVer();
        proEnduser.ChangedUser = s_userCodes;
        proEnduser.ChangedUserType = s_userType;
        // The project id comes from the hidden field set on first load.
        proEnduser.ProjectID = Int32.Parse(hidProjectID.Value);
        
        UpDateVersionMgr propersonmanager = new UpDateVersionMgr();
        propersonmanager.UpdateEndUserByProject(proEnduser);

        this.JscriptPrint(Resources.Lan.Common_Save_Success, "", "right"); //show success
        return;
    }

    /// <summary>
    /// button event: btnReturn
    /// </summary> 
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Reloads the page for the same project as a fresh request, so Page_Load rereads the saved
        // end users and any unsaved list changes are dropped.
        Response.Redirect("~/DepartmentAffair/ProjectEndUser.aspx?projectid=" + hidProjectID.Value);
    }




}
