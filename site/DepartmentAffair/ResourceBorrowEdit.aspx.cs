/*
 * Edits one booking of a department resource. When the query string carries only ResourceID it
 * creates a new booking; when it carries ResourceBorrowID it shows and changes an existing one. On
 * the first request InitScreen fills the form from either the query string or the stored record,
 * and CheckPrivilege then decides whether the fields stay editable. Save routes to NewSave or
 * EditSave, which check the dates, refuse time ranges already taken by other bookings, write
 * inside a transaction opened through DataManager, and message the borrower when someone with
 * manager rights acted for them. Delete uses the same transaction and notification pattern before
 * redirecting to a schedule page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic.BaseData;
using FenlaNor.Operational.DepartmentAffair;
using FenlaNor.Common;
using System.Collections.Generic;
using FenlaNor.BusinessLogic;

public partial class DepartmentAffair_ResourceBorrowEdit : System.Web.UI.Page
{
    /// <summary>
    /// Every method uses this instance for queries and writes. The static DataManager calls open,
    /// commit and close the connection around it, while Rollback goes through this instance.
    /// </summary>
    DataManager dm = new DataManager();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request. On postback the controls keep their posted
        // values, which NewSave and EditSave then read.
        if (!IsPostBack)
        {
            InitScreen();
        }
    }

    private void InitScreen()
    {
        string resourceBorrowID = Request.Params["ResourceBorrowID"];
        // An absent or empty ResourceBorrowID means create mode. CheckPrivilege, Save and
        // btnReturn_Click repeat this same test, so all of them must agree on which mode the page
        // is in.
        if (resourceBorrowID == null || resourceBorrowID == "")
        {
            NewBorrow();
        }
        else
        {
            Edit(resourceBorrowID);
        }

        // This runs after the form is filled, so a user without rights still sees the loaded
        // values but cannot change them.
        if (!CheckPrivilege())
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Prefills create mode from the query string: ResourceID, plus BeginDate, BeginHour,
    /// BeginMinute, EndDate, EndHour and EndMinute for the requested slot. The current session
    /// employee name becomes the borrower. The resource lookup must return at least one row,
    /// because row 0 is read directly.
    /// </summary>
    private void NewBorrow()
    {
        string resourceID = Request.Params["ResourceID"];

        DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
        DataRow drwResource = dtbResource.Rows[0];
        lblResourceCodeValue.Text = drwResource["ResourceCode"].ToString();
        lblResourceNameValue.Text = drwResource["ResourceName"].ToString();
        hidResourceID.Value = resourceID;

        // EmployeeName must be present in session; a missing entry makes ToString throw.
        txtBorrower.Text = Session["EmployeeName"].ToString();

        txtLendTime.Text = Request.Params.Get("BeginDate");
        dropHour.SelectedValue = Request.Params.Get("BeginHour");
        dropMinute.SelectedValue = Request.Params.Get("BeginMinute");

        txtReturnTime.Text = Request.Params.Get("EndDate");
        dropHour2.SelectedValue = Request.Params.Get("EndHour");
        dropMinute2.SelectedValue = Request.Params.Get("EndMinute");

        //使用状态为 已预约
        dropAction.Items.Add(new ListItem("已预约", "ApplyUse"));
        // A new booking always starts in the ApplyUse status, which is the only option added here.
        dropAction.SelectedValue = "ApplyUse";

        // Save and Delete are hidden in create mode; btnDelete_Click would return early anyway
        // without a ResourceBorrowID.
        btnSave.Visible = btnDelete.Visible = false;
    }

    /// <summary>
    /// Loads an existing booking and its resource into the form. The resource code and name labels
    /// filled here are read again later for the notification texts built by EditSave and
    /// btnDelete_Click.
    /// </summary>
    private void Edit(string resourceBorrowID)
    {
        DataTable dtbResourceBorrow = dm.GetResourceBorrowByResourceBorrowID(resourceBorrowID);
        DataRow drwResourceBorrow = dtbResourceBorrow.Rows[0];
        string resourceID = drwResourceBorrow["ResourceID"].ToString();

        DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
        DataRow drwResource = dtbResource.Rows[0];
        lblResourceCodeValue.Text = drwResource["ResourceCode"].ToString();
        lblResourceNameValue.Text = drwResource["ResourceName"].ToString();
        hidResourceID.Value = resourceID;

        hidResourceBorrowID.Value = resourceBorrowID;
        txtBorrower.Text = drwResourceBorrow["Borrower"].ToString();


        // This method adds one item that matches the stored status, so the dropdown shows the
        // current state. An empty status is treated like ApplyUse.
        if (drwResourceBorrow["Action"].ToString().Length == 0 || drwResourceBorrow["Action"].ToString() == "ApplyUse")
        {
            dropAction.Items.Add(new ListItem("已预约", "ApplyUse"));
        }
        else if (drwResourceBorrow["Action"].ToString() == "BeginToUse")
        {
            dropAction.Items.Add(new ListItem("使用中", "BeginToUse"));
        }
        else if (drwResourceBorrow["Action"].ToString() == "FinishUse")
        {
            dropAction.Items.Add(new ListItem("已结束使用", "FinishUse"));
        }
        // The raw stored value is selected, so it has to equal the Value of the item just added.
        dropAction.SelectedValue = drwResourceBorrow["Action"].ToString();

        txtRemark.Text = drwResourceBorrow["Remark"].ToString();


        // Stored times are split into a yyyy-MM-dd date plus a zero-padded hour and minute. For
        // example, 9:05 becomes hour 09 and minute 05, which must match the dropdown item values.
        DateTime tmpDate = DateTime.Parse(drwResourceBorrow["BeginTime"].ToString());

        txtLendTime.Text = tmpDate.ToString("yyyy-MM-dd");
        dropHour.SelectedValue = tmpDate.ToString("HH");
        dropMinute.SelectedValue = tmpDate.ToString("mm");

        tmpDate = DateTime.Parse(drwResourceBorrow["EndTime"].ToString());
        txtReturnTime.Text = tmpDate.ToString("yyyy-MM-dd");
        dropHour2.SelectedValue = tmpDate.ToString("HH");
        dropMinute2.SelectedValue = tmpDate.ToString("mm");

        lblCreatorValue.Text = drwResourceBorrow["CreatorName"].ToString();
        lblModifierValue.Text = drwResourceBorrow["ModifierName"].ToString();

        // For a finished booking, the last modifier is shown as the returner and the modifier row
        // is hidden. Otherwise btnOK is made visible so the booking can still be submitted again.
        if (drwResourceBorrow["Action"].ToString() != "FinishUse")
        {
            lblReturner.Visible = lblReturnerValue.Visible = false;
            lblModifier.Visible = lblModifierValue.Visible = true;
            btnOK.Visible = true;
        }
        else
        {
            lblReturnerValue.Text = drwResourceBorrow["ModifierName"].ToString();
            lblModifier.Visible = lblModifierValue.Visible = false;
            lblReturner.Visible = lblReturnerValue.Visible = true;
        }
    }

    /// <summary>
    /// Returns whether the current user may save. In create mode that requires being an admin,
    /// being the resource's Manager, or holding role KKSLGLYGW or KKSLGLY. In edit mode the same
    /// test grants delete rights, and the booking's own borrower may also save while the status is
    /// ApplyUse or BeginToUse. For example, a non-admin borrower of a FinishUse booking gets false.
    /// </summary>
    private bool CheckPrivilege()
    {
        bool saveAuthority = false;
        bool deleteAuthority = false;

        DataRow drwCurrentUser = new UserManager().GetLoggedInUser();
        // IsAdmin must hold text that bool.Parse accepts, such as True or False.
        bool isAdmin = bool.Parse(drwCurrentUser["IsAdmin"].ToString());
        string userID = drwCurrentUser["UserID"].ToString();

        string resourceBorrowID = Request.Params["ResourceBorrowID"];

        if (resourceBorrowID == null || resourceBorrowID == "")
        {
            string resourceID = Request.Params["ResourceID"];

            DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
            DataRow drwResource = dtbResource.Rows[0];
            string manager = drwResource["Manager"].ToString();

            List<string> listRoleID = new List<string>();
            DataTable dtbRoleEmployee = dm.GetRoleEmployeeByEmployeeID(userID);
            foreach (DataRow dr in dtbRoleEmployee.Rows)
            {
                listRoleID.Add(dr["RoleID"].ToString());
            }
            saveAuthority = isAdmin || manager == userID || listRoleID.Contains(ConstantTable.KKSLGLYGW) || listRoleID.Contains(ConstantTable.KKSLGLY);
        }
        else
        {
            DataTable dtbResourceBorrow = dm.GetResourceBorrowByResourceBorrowID(resourceBorrowID);
            DataRow drwResourceBorrow = dtbResourceBorrow.Rows[0];
            string borrower = drwResourceBorrow["Borrower"].ToString();
            string status = drwResourceBorrow["Action"].ToString();


            string resourceID = drwResourceBorrow["ResourceID"].ToString();
            DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
            DataRow drwResource = dtbResource.Rows[0];
            string manager = drwResource["Manager"].ToString();

            List<string> listRoleID = new List<string>();
            DataTable dtbRoleEmployee = dm.GetRoleEmployeeByEmployeeID(userID);
            foreach (DataRow dr in dtbRoleEmployee.Rows)
            {
                listRoleID.Add(dr["RoleID"].ToString());
            }

            deleteAuthority = isAdmin || manager == userID || listRoleID.Contains(ConstantTable.KKSLGLYGW) || listRoleID.Contains(ConstantTable.KKSLGLY);
            // deleteAuthority only feeds into saveAuthority here; the method returns the save
            // flag.
            saveAuthority = (borrower == userID && (status == "ApplyUse" || status == "BeginToUse")) || deleteAuthority;
        }

        return saveAuthority;
    }

    private void DisableControls()
    {
        txtBorrower.Enabled = false;
        dropAction.Enabled = false;
        txtRemark.Enabled = false;
        txtLendTime.Enabled = false;
        dropHour.Enabled = false;
        dropMinute.Enabled = false;
        txtReturnTime.Enabled = false;
        dropHour2.Enabled = false;
        dropMinute2.Enabled = false;
        // The buttons are hidden as well, so the page offers no way to write changes.
        btnSave.Visible = btnDelete.Visible = false;
    }

    /// <summary>
    /// btnOK returns to the weekly employee schedule and btnSave to the admin schedule. Both
    /// redirect whatever Save returns.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        Save();
        Response.Redirect("../DepartmentAffair/ScheduleResourceEmp4Week.aspx");
    }


    protected void btnSave_Click(object sender, EventArgs e)
    {
        Save();
        Response.Redirect("../DepartmentAffair/ScheduleResourceAdmin.aspx");
    }

    /// <summary>
    /// Create mode goes straight to NewSave, whose only permission gate is
    /// dm.CheckPrivilege_ResourceIsNew. Edit mode first re-runs CheckPrivilege against the stored
    /// record, so a posted form is rejected if the user's rights no longer allow saving.
    /// </summary>
    private bool Save()
    {
        string resourceBorrowID = Request.Params["ResourceBorrowID"];
        if (resourceBorrowID == null || resourceBorrowID == "")
        {
            return NewSave();
        }
        else
        {
            if (!CheckPrivilege())
            {
                return false;
            }
            return EditSave(resourceBorrowID);
        }
    }

    private bool NewSave()
    {
        string resourceID = Request.Params["ResourceID"];
        string action = dropAction.SelectedValue;
        string borrower = txtBorrower.Text.Trim();
        DateTime beginTime = DateTime.MinValue;
        DateTime endTime = DateTime.MinValue;

        //检查时间点是否可用
        DateTime checkDate;
        try
        {
            checkDate = DateTime.Parse(txtLendTime.Text.Trim());
            // The begin time gets 59 seconds and the end time 0 seconds, so choosing 09:30 to
            // 11:00 is stored and checked as 09:30:59 to 11:00:00.
            beginTime = DateTime.Parse(txtLendTime.Text.Trim() + " " + dropHour.Text + ":" + dropMinute.Text + ":59");
            endTime = DateTime.Parse(txtReturnTime.Text.Trim() + " " + dropHour2.Text + ":" + dropMinute2.Text + ":00");
        }
        catch
        {
            // Any parse failure rolls back and redirects to message 310. Response.Redirect ends
            // the request, so the code below is not reached.
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=310");
        }

        // Only the return date goes through DataHelper.ValidDateTime; the lend date is checked by
        // parsing alone.
        checkDate = DateTime.Parse(txtReturnTime.Text.Trim());
        if (!DataHelper.ValidDateTime(checkDate))
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=310");
        }
        else
        {
            // Any returned row means the slot overlaps an existing booking of this resource, which
            // is reported as message 611. A null table counts as free.
            DataTable dtbInterval = dm.GetOccupiedTimeInterval(resourceID, beginTime, endTime, 1);
            if (dtbInterval != null && dtbInterval.Rows.Count != 0)
            {
                DataManager.OpenConnection();
                dm.Rollback();
                Response.Redirect("../Common/ShowMsg.aspx?Msg=611");
            }
        }

        //检查通过，准备入库

        DataRow drwCurrentUser = new UserManager().GetLoggedInUser();
        string userID = drwCurrentUser["UserID"].ToString();

        try
        {
            // Everything from here to Commit runs in one transaction; the catch rolls it back and
            // finally closes the connection.
            DataManager.OpenConnection();

            if (!dm.CheckPrivilege_ResourceIsNew(resourceID))
            {
                return Failed("尚未拥有创建个人事务的权限");
            }

            ResourceBorrow borrowRecord = new ResourceBorrow(dm);

            // The insert comes before the notification, so a failure while building the message
            // rolls the new record back too.
            borrowRecord.Insert(resourceID, action, borrower, beginTime, endTime, txtRemark.Text, userID);

            DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
            DataRow drwResource = dtbResource.Rows[0];
            string manager = drwResource["Manager"].ToString();

            List<string> listRoleID = new List<string>();
            DataTable dtbRoleEmployee = dm.GetRoleEmployeeByEmployeeID(userID);
            foreach (DataRow dr in dtbRoleEmployee.Rows)
            {
                listRoleID.Add(dr["RoleID"].ToString());
            }

            bool isAdmin = bool.Parse(drwCurrentUser["IsAdmin"].ToString());
            // The borrower is notified only when the actor is someone else with the same manager
            // rights tested in CheckPrivilege. Booking for oneself sends nothing.
            if (borrower != userID && (isAdmin || manager == userID || listRoleID.Contains(ConstantTable.KKSLGLYGW) || listRoleID.Contains(ConstantTable.KKSLGLY)))   //若是馆长添加他人借用记录，则向使用人发送消息
            {
                User user = new User(dm);
                user.Load(borrower);

                if (user != null)
                {
                    string msgTitle = "【馆房使用申请】您有一条新的馆房使用申请被添加，馆房编码：" + lblResourceCodeValue.Text + "  馆房名称：" + lblResourceNameValue.Text + "  请注意查看和确认";
                    string msgContent = "馆房编码：" + lblResourceCodeValue.Text + "，馆房名称：" + lblResourceNameValue.Text + "，申请使用时间: " + txtLendTime.Text.Trim() + " " + dropHour.Text + ":" + dropMinute.Text;
                    // The message uses the borrower's mail, office and mobile numbers loaded
                    // above, with the session employee name as sender.
                    new MessageManager().MakeMessage(ConstantTable.XWGZGZR_ZZGZ, ConstantTable.XTXXLX03, msgTitle, msgContent, "", user.Mail, user.OfficeTelephone, 
                        user.MobileTelephone, borrower, ConstantTable.MsgFlowStatus_Unprocessed, Session["EmployeeName"].ToString(), dm);
                }

            }

            DataManager.Commit();
        }
        catch (Exception ex)
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=5");
        }
        finally
        {
            DataManager.Close();
        }

        // Reached only when no redirect has ended the request.
        return true;
    }

    private bool EditSave(string resourceBorrowID)
    {
        // The resource ID comes from the hidden field set by Edit, not from the query string.
        string resourceID = hidResourceID.Value;
        string action = dropAction.SelectedValue;
        string borrower = txtBorrower.Text.Trim();
        DateTime beginTime = DateTime.Parse(txtLendTime.Text.Trim() + " " + dropHour.Text + ":" + dropMinute.Text + ":59");
        DateTime endTime = DateTime.Parse(txtReturnTime.Text.Trim() + " " + dropHour2.Text + ":" + dropMinute2.Text + ":00");

        //检查时间点是否可用
        DateTime checkDate;
        try
        {
            checkDate = DateTime.Parse(txtLendTime.Text.Trim());
        }
        catch
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=310");
        }

        checkDate = DateTime.Parse(txtReturnTime.Text.Trim());
        if (!DataHelper.ValidDateTime(checkDate))
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=310");
        }
        else
        {
            DataTable dtbInterval = dm.GetOccupiedTimeInterval(resourceID, beginTime, endTime, 1);
            if (dtbInterval != null && dtbInterval.Rows.Count != 0)
            {
                DataManager.OpenConnection();
                dm.Rollback();
                // Rows are scanned for any booking other than this one. For example, if the only
                // overlap is the record being edited, no redirect fires and saving goes on.
                foreach (DataRow drwInterval in dtbInterval.Rows)
                {
                    if (drwInterval["ResourceBorrowID"].ToString() != resourceBorrowID)  //如果是自身就跳过
                    {
                        Response.Redirect("../Common/ShowMsg.aspx?Msg=611");
                    }
                }
            }
        }

        //检查通过，准备入库

        DataRow drwCurrentUser = new UserManager().GetLoggedInUser();
        string userID = drwCurrentUser["UserID"].ToString();

        ResourceBorrow borrowRecord = new ResourceBorrow(dm);
        // Loaded before the transaction so that CreatedTime is available for the notification
        // title.
        borrowRecord.Load(resourceBorrowID);

        try
        {
            DataManager.OpenConnection();

            if (!dm.CheckPrivilege_ResourceIsNew(resourceID))
            {
                return Failed("尚未拥有创建个人事务的权限");
            }

            // The status comes from the dropdown, which holds only the item Edit added, so the
            // stored status is written back as it was.
            borrowRecord.Update(borrower, dropAction.SelectedValue, txtRemark.Text, beginTime, endTime, userID);

            DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
            DataRow drwResource = dtbResource.Rows[0];
            string manager = drwResource["Manager"].ToString();

            List<string> listRoleID = new List<string>();
            DataTable dtbRoleEmployee = dm.GetRoleEmployeeByEmployeeID(userID);
            foreach (DataRow dr in dtbRoleEmployee.Rows)
            {
                listRoleID.Add(dr["RoleID"].ToString());
            }

            bool isAdmin = bool.Parse(drwCurrentUser["IsAdmin"].ToString());
            if (borrower != userID && (isAdmin || manager == userID || listRoleID.Contains(ConstantTable.KKSLGLYGW) || listRoleID.Contains(ConstantTable.KKSLGLY)))   //若是馆长更改他人借用记录，则向使用人发送消息
            {
                User user = new User(dm);
                user.Load(borrower);

                if (user != null)
                {
                    string msgTitle = "【馆房使用申请】您于" + borrowRecord.CreatedTime.Value.ToString() + "提出的馆房使用申请被修改，馆房编码：" + lblResourceCodeValue.Text + "，馆房名称：" + lblResourceNameValue.Text + "  请注意查看和确认";
                    string msgContent = "馆房编码：" + lblResourceCodeValue.Text + "，馆房名称：" + lblResourceNameValue.Text + "，申请使用时间: " + txtLendTime.Text.Trim() + " " + dropHour.Text + ":" + dropMinute.Text;
                    new MessageManager().MakeMessage(ConstantTable.XWGZGZR_ZZGZ, ConstantTable.XTXXLX03, msgTitle, msgContent, "",
                        user.Mail, user.OfficeTelephone, user.MobileTelephone, borrower, ConstantTable.MsgFlowStatus_Unprocessed, Session["EmployeeName"].ToString(), dm);
                }

            }

            DataManager.Commit();
        }
        catch (Exception ex)
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=5");
        }
        finally
        {
            DataManager.Close();
        }

        return true;
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Returns to the weekly employee schedule in create mode and to the admin schedule in edit
        // mode.
        string resourceBorrowID = Request.Params["ResourceBorrowID"];
        if (resourceBorrowID == null || resourceBorrowID == "")
        {
            Response.Redirect("../DepartmentAffair/ScheduleResourceEmp4Week.aspx");
        }
        else
        {
            Response.Redirect("../DepartmentAffair/ScheduleResourceAdmin.aspx");
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string resourceBorrowID = Request.Params["ResourceBorrowID"];
        string resourceID = Request.Params["ResourceID"];

        //修改数据库

        List<string> resourceBorrowIDList = new List<string>();

        // Without a booking ID there is nothing to delete, so the handler ends without
        // redirecting.
        if (resourceBorrowID == null || resourceBorrowID.Trim().Length == 0)
        {
            return;
        }
        else
        {
            resourceBorrowIDList.Add(resourceBorrowID);
        }

        // CheckPrivilege returns the save flag, so the borrower of an ApplyUse or BeginToUse
        // booking also passes this check.
        if (!CheckPrivilege())
        {
            return;
        }

        try
        {
            DataManager.OpenConnection();

            ResourceBorrow borrowRecord = new ResourceBorrow(dm);
            borrowRecord.Load(resourceBorrowID);

            // The resource is looked up with ResourceID from the query string. The borrower is
            // read before BatchDelete removes the row.
            DataTable dtbResource = dm.GetResourceByResourceID(resourceID);
            DataRow drwResource = dtbResource.Rows[0];
            DataTable dtbResourceBorrow = dm.GetResourceBorrowByResourceBorrowID(resourceBorrowID);
            DataRow drwResourceBorrow = dtbResourceBorrow.Rows[0];
            string borrower = drwResourceBorrow["Borrower"].ToString();
            // BatchDelete takes a list, which here holds just this one ID.
            borrowRecord.BatchDelete(resourceBorrowIDList);

            DataRow drwCurrentUser = new UserManager().GetLoggedInUser();
            string userID = drwCurrentUser["UserID"].ToString();

            string manager = drwResource["Manager"].ToString();

            List<string> listRoleID = new List<string>();
            DataTable dtbRoleEmployee = dm.GetRoleEmployeeByEmployeeID(userID);
            foreach (DataRow dr in dtbRoleEmployee.Rows)
            {
                listRoleID.Add(dr["RoleID"].ToString());
            }

            bool isAdmin = bool.Parse(drwCurrentUser["IsAdmin"].ToString());
            if(borrower != userID && ( isAdmin || manager == userID || listRoleID.Contains(ConstantTable.KKSLGLYGW) || listRoleID.Contains(ConstantTable.KKSLGLY) ))   //若是馆长删除他人借用记录，则向使用人发送消息
            {
                User user = new User(dm);
                user.Load(borrower);

                if (user != null)
                {
                    // The title embeds CreatedTime from the record loaded before deletion; the
                    // content uses the lend time still shown in the form.
                    string msgTitle = "【馆房使用申请】您于" + borrowRecord.CreatedTime.Value.ToString() + "提出的馆房使用申请被删除，馆房编码：" + lblResourceCodeValue.Text + "，馆房名称：" + lblResourceNameValue.Text +"  请注意查看和确认";
                    string msgContent = "馆房编码：" + lblResourceCodeValue.Text + "，馆房名称：" + lblResourceNameValue.Text + "，申请使用时间: " + txtLendTime.Text.Trim() + " " + dropHour.Text + ":" + dropMinute.Text;
                    new MessageManager().MakeMessage(ConstantTable.XWGZGZR_ZZGZ, ConstantTable.XTXXLX03, msgTitle, msgContent, "", user.Mail, user.OfficeTelephone, user.MobileTelephone, borrower, ConstantTable.MsgFlowStatus_Unprocessed, Session["EmployeeName"].ToString(), dm);
                }
            }

            DataManager.Commit();
        }
        catch (Exception ex)
        {
            DataManager.OpenConnection();
            dm.Rollback();
            Response.Redirect("../Common/ShowMsg.aspx?Msg=5");
        }
        finally
        {
            DataManager.Close();
        }

        // After commit, an existing booking leads back to the admin schedule.
        if (resourceBorrowID == null || resourceBorrowID.Trim().Length == 0)
        {
            Response.Redirect("../DepartmentAffair/ScheduleResourceEmp4Week.aspx");
        }
        else
        {
            Response.Redirect("../DepartmentAffair/ScheduleResourceAdmin.aspx");
        }
    }
}
