/*
 * Runs a meeting-room application form that the query string sets to one of three modes: a new
 * application with a room preselected (meetingroomid), an existing application (id) that can be
 * viewed, resubmitted, reviewed or have its review undone, or neither, which shows only a
 * not-found title. On the first request, Page_Load fills the localized labels, the hour and minute
 * lists, the rooms, the review choices, the department/user tree and the workgroup grid. It then
 * hides buttons according to the application's status and the bit flags in the session's AVRight
 * value. Each click handler builds a MeetingApplication from the controls and the hidden
 * application ID and passes it to a process object. The submit and review handlers first require
 * the page validators, isTimeValid and isAuditValid among them, to pass. After saving, the win
 * query value decides which page a written script loads into the parent.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_MeetingApplicationFormEdit : System.Web.UI.Page
{
    /// <summary>
    /// Builds the whole form state once, then narrows what the user may do: the query string picks
    /// the mode, the stored status hides buttons, and AVRight can hide more, but nothing here shows
    /// a button again once it is hidden.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup is skipped on postbacks, where the controls keep their text, items and
        // selections through view state, so the click handlers read the user's edits rather than
        // reloaded values.
        if (!IsPostBack)
        {
            int lang;
            // A missing oaCurrentLanguage session entry or a non-numeric value throws, and the
            // catch falls back to 3; every uiMsg lookup below uses this lang.
            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // hidden field
            hidTitle.Value = uiMsg.get(lang, "common.label.WithdrawConfirmation");
            // These hidden fields only carry localized text for the page's client-side withdraw
            // confirmation; no server code in this class reads them back.
            hidMessage.Value = uiMsg.get(lang, "common.message.WithdrawWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            //Meeting information
            lblMeetingName.Text = uiMsg.get(lang, "common.administrative.MeetingName") + uiMsg.get(lang, "common.label.Colon");
            lblMeetingTheme.Text = uiMsg.get(lang, "common.administrative.MeetingTheme") + uiMsg.get(lang, "common.label.Colon");
            lblMeetingRoom.Text = uiMsg.get(lang, "common.administrative.MeetingRoom") + uiMsg.get(lang, "common.label.Colon");


            // Unlike the other captions, the start and end time labels get no colon appended.
            lblStartTime.Text = uiMsg.get(lang, "common.label.StartTime");
            lblEndTime.Text = uiMsg.get(lang, "common.label.EndTime");

            lblMeetingDescription.Text = uiMsg.get(lang, "common.administrative.MeetingDescription") + uiMsg.get(lang, "common.label.Colon");

            lblHour.Text = uiMsg.get(lang, "common.label.Hour");
            lblMinute.Text = uiMsg.get(lang, "common.label.Minute");

            // The readonly attribute leaves the calendar extender as the way to change the date,
            // and its yyyy/MM/dd format matches the default text so DateTime.Parse in submit and
            // isTimeValid reads the same shape.
            txtStartTime.Attributes.Add("readonly", "true");
            txtStartTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            // The end-time hour and minute captions reuse the start-time text already looked up.
            lblHour2.Text = lblHour.Text;
            lblMinute2.Text = lblMinute.Text;

            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            //Staff information
            lblMeetingStaff.Text = uiMsg.get(lang, "common.administrative.MeetingStaff") + uiMsg.get(lang, "common.label.Colon");
            lblExternalStaff.Text = uiMsg.get(lang, "common.administrative.ExternalStaff") + uiMsg.get(lang, "common.label.Colon");

            btnSubmit.Text = uiMsg.get(lang, "common.button.Submit");
            btnWithdraw.Value = uiMsg.get(lang, "common.button.Withdraw");
            btnAudit.Text = uiMsg.get(lang, "common.button.Audit");
            btnAntiaudit.Text = uiMsg.get(lang, "common.button.Antiaudit");

            //Address selection box
            lblSelectStaff.Text = uiMsg.get(lang, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = uiMsg.get(lang, "common.mail.SelectByDepartment");
            lblSelectGroup.Text = uiMsg.get(lang, "common.mail.SelectGroup");
            btnOK.Value = uiMsg.get(lang, "common.button.OK");

            //validate
            valrMeetingName.ErrorMessage = uiMsg.get(lang, "common.message.NameNeed");
            // These error texts belong to validators that run before btnSubmit and btnAudit act,
            // so a failed check stops the save.
            valcTime.ErrorMessage = uiMsg.get(lang, "common.message.TimeRangeError");
            valcAudit.ErrorMessage = uiMsg.get(lang, "common.message.ApprovalResultsNeed");
            valeAuditOpinion.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength250");

            // hidWin passes the win value on to client script; the server handlers read
            // Request.QueryString["win"] directly instead.
            if (!string.IsNullOrEmpty(Request.QueryString["win"]))
            {
                hidWin.Value = Request.QueryString["win"];
            }

            //Initialization time
           for (int i = 0; i < 24; i++)
            {
                // Each of the two hour lists holds 0 to 23 with the text and value equal and no
                // leading zero, so FindByValue(StartTime.Hour.ToString()) matches later. Both
                // lists default to 9, and each list gets its own ListItem because an item's
                // Selected state lives on the object.
                ListItem item = new ListItem(i.ToString(), i.ToString());
                if (i == 9)
                {
                    item.Selected = true;
                }
                dropHour.Items.Add(item);

                ListItem item2 = new ListItem(i.ToString(), i.ToString());
                if (i == 9)
                {
                    item2.Selected = true;
                }
                dropHour2.Items.Add(item2);
            }

            // The minute lists hold 0 to 59. The start list defaults to 0 and the end list to 59,
            // so a fresh form reads today 9:00 to today 9:59, which passes isTimeValid.
            for (int i = 0; i < 60; i++)
            {
                ListItem item = new ListItem(i.ToString(), i.ToString());
                if (i == 0)
                {
                    item.Selected = true;
                }
                dropMinute.Items.Add(item);

                ListItem item2 = new ListItem(i.ToString(), i.ToString());
                if (i == 59)
                {
                    item2.Selected = true;
                }
                dropMinute2.Items.Add(item2);
            }

            //Load the meeting room list items
            MeetingRoom objMeetingRoom = new MeetingRoom();
            // Only rooms matching status 1 are requested. Each returned row becomes an item with
            // the room name as text and MeetingRoomID as value, the key used to preselect a room
            // and saved by submit.
            objMeetingRoom.MeetingRoomStatus = 1;

            ProcessMeetingRoomsFind ProcFind = new ProcessMeetingRoomsFind();
            ProcFind.MeetingRoom = objMeetingRoom;
            ProcFind.Invoke();

            // If no room is found the list stays empty, and dropMeetingRoom.SelectedValue is then
            // an empty string when submit reads it.
            if (ProcFind.IsFound)
            {
                foreach (System.Data.DataRow dr in ProcFind.ResultSet.Tables[0].Rows)
                {
                    dropMeetingRoom.Items.Add(new ListItem(dr["MeetingRoomName"].ToString(), dr["MeetingRoomID"].ToString()));
                }
            }


            //Review options
            dropAuditOpinion.Items.Add(new ListItem("",""));
            // The blank first item lets isAuditValid detect that no choice was made, and the other
            // values are the enum integers that btnAudit_Click parses straight into the new
            // status.
            dropAuditOpinion.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Approve"), ((int)MeetingApplicationStatus.Approved).ToString()));
            dropAuditOpinion.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Reject"), ((int)MeetingApplicationStatus.Rejected).ToString()));


            //Tree initialization.
            if (tvwDepartment.Nodes.Count == 0)
            {
                // The tree and the workgroup grid are built only when the tree is still empty and
                // the root-department lookup reports a created root; otherwise both stay empty.
                ProcessDepartmentRootFind procFindRoot = new ProcessDepartmentRootFind();
                FenlaNor.Common.Department deptRoot = new FenlaNor.Common.Department();
                procFindRoot.Department = deptRoot;
                procFindRoot.Invoke();

                if (procFindRoot.IsRootDepartmentCreated)
                {
                    Setting objSetting = new Setting();
                    // The current user's settings decide NameMode, which CreateDepartmentUserTree
                    // uses to choose how people are named in the tree.
                    objSetting.EndUserID = Session["oaUserID"].ToString();

                    ProcessSettingFind procFindShowName = new ProcessSettingFind();
                    procFindShowName.Setting = objSetting;
                    procFindShowName.GetValidSetting();

                    bool isOrgListNameMode = procFindShowName.Setting.NameMode;

                    // Clicks anywhere in the tree call the page's OnClientTreeNodeChecked script,
                    // which works with the checkboxes the tree helper creates.
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                    Functions.CreateDepartmentUserTree(tvwDepartment, isOrgListNameMode, "Meeting", false, lang);

                    //Initialization workgroup.
                    FenlaNor.Common.Workgroup objWorkgroup = new FenlaNor.Common.Workgroup();
                    // Only workgroups owned by the signed-in user are listed.
                    objWorkgroup.OwnerID = Session["oaUserID"].ToString();

                    ProcessWorkgroupFind PWorkgroupFind = new ProcessWorkgroupFind();
                    PWorkgroupFind.Workgroup = objWorkgroup;
                    PWorkgroupFind.Invoke();

                    if (PWorkgroupFind.IsWorkgroupFound)
                    {
                        DataSet ds = PWorkgroupFind.ResultSet;
                        // Columns must be added before DataBind. WorkgroupID is set as the data
                        // key, and gridviewWorkgroup_RowDataBound reads that field and the first
                        // cell for each row's click script.
                        GridViewInit(uiMsg, lang);
                        gridviewWorkgroup.DataSource = ds;
                        gridviewWorkgroup.DataKeyNames = new string[] { "WorkgroupID" };
                        gridviewWorkgroup.DataBind();
                    }
                    else
                    {
                        // With no workgroups the grid is not bound and this label shows the
                        // not-found text instead.
                        lblWorkgroupNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                    }
                }
            }

            // meetingroomid is tested first, so when both meetingroomid and id are present the
            // page opens as a new application and the id is ignored.
            if (!string.IsNullOrEmpty(Request.QueryString["meetingroomid"]))
            {
                lblMeetingAppEditTitle.Text = uiMsg.get(lang, "common.administrative.NewMeetingApplication");

                // FindByValue returns null when the requested room is not among the listed rooms,
                // and the default first-item selection then stays.
                ListItem item = dropMeetingRoom.Items.FindByValue(Request.QueryString["meetingroomid"]);
                if (item != null)
                {
                    dropMeetingRoom.ClearSelection();
                    item.Selected = true;
                }
                // A new application can only be submitted, so the review, undo and withdraw
                // buttons and every review control are hidden.
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnWithdraw.Visible = false;

                lblAuditOpinion.Visible = false;
                dropAuditOpinion.Visible = false;
                txtAuditOpinion.Visible = false;
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // Keeping the ID in a hidden field carries it across the postback, so submit
                // updates this application instead of creating a new GUID, and review or undo
                // targets it.
                hidMeetingApplicationID.Value = Request.QueryString["id"];
                lblMeetingAppEditTitle.Text = uiMsg.get(lang, "common.administrative.MeetingApplicationForm");


                MeetingApplication objMeetingApplicationToFind = new MeetingApplication();
                objMeetingApplicationToFind.MeetingApplicationID = hidMeetingApplicationID.Value;
                ProcessMeetingApplicationFind FindMeetingApplication = new ProcessMeetingApplicationFind();
                FindMeetingApplication.MeetingApplication = objMeetingApplicationToFind;
                FindMeetingApplication.Invoke();

                if (FindMeetingApplication.IsFound)
                {
                    txtMeetingName.Text = FindMeetingApplication.MeetingApplication.MeetingName;
                    txtMeetingTheme.Text = FindMeetingApplication.MeetingApplication.MeetingTheme;

                    // The saved room is preselected the same way as for a new form, and a room
                    // missing from the list leaves the default.
                    ListItem item = dropMeetingRoom.Items.FindByValue(FindMeetingApplication.MeetingApplication.MeetingRoomID);
                    if (item != null)
                    {
                        dropMeetingRoom.ClearSelection();
                        item.Selected = true;
                    }

                    // InternalStaff is the comma-separated recipient string saved by submit. The
                    // lookup turns each matching row into an "ObjectID,ObjectName;" pair, for
                    // example "id1,Name1;id2,Name2;", shown in txtToMember.
                    txtAddressee.Text = FindMeetingApplication.MeetingApplication.InternalStaff;
                    //Search for user name
                    if (!string.IsNullOrEmpty(txtAddressee.Text))
                    {
                        ProcessMailRecipientFind pRecipient = new ProcessMailRecipientFind();
                        pRecipient.MailToStr = txtAddressee.Text;
                        pRecipient.Invoke();

                        if (pRecipient.IsRecipientFound)
                        {
                            foreach (System.Data.DataRow dr in pRecipient.ResultSet.Tables[0].Rows)
                            {
                                txtToMember.Text += dr["ObjectID"].ToString() + "," + dr["ObjectName"].ToString() + ";";
                            }
                        }
                    }


                    txtExternalStaff.Text = FindMeetingApplication.MeetingApplication.ExternalStaff;

                    // The date part goes into the text boxes in the calendar's format, and the
                    // hour and minute select the matching list items; a value with no matching
                    // item leaves the default 9:00 or 9:59 part.
                    txtStartTime.Text = FindMeetingApplication.MeetingApplication.StartTime.ToString("yyyy/MM/dd");
                    txtEndTime.Text = FindMeetingApplication.MeetingApplication.EndTime.ToString("yyyy/MM/dd");

                    item = dropHour.Items.FindByValue(FindMeetingApplication.MeetingApplication.StartTime.Hour.ToString());
                    if (item != null)
                    {
                        dropHour.ClearSelection();
                        item.Selected = true;
                    }

                    item = dropMinute.Items.FindByValue(FindMeetingApplication.MeetingApplication.StartTime.Minute.ToString());
                    if (item != null)
                    {
                        dropMinute.ClearSelection();
                        item.Selected = true;
                    }


                    item = dropHour2.Items.FindByValue(FindMeetingApplication.MeetingApplication.EndTime.Hour.ToString());
                    if (item != null)
                    {
                        dropHour2.ClearSelection();
                        item.Selected = true;
                    }

                    item = dropMinute2.Items.FindByValue(FindMeetingApplication.MeetingApplication.EndTime.Minute.ToString());
                    if (item != null)
                    {
                        dropMinute2.ClearSelection();
                        item.Selected = true;
                    }

                    txtRemarks.Text = FindMeetingApplication.MeetingApplication.MeetingDescription;

                    lblApplicant.Text = uiMsg.get(lang, "common.label.Applicant") + uiMsg.get(lang, "common.label.Colon");
                    // Shows the creator's ID and creation time as stored; both come from the
                    // session user and DateTime.Now at submit.
                    lblApplicantValue.Text = FindMeetingApplication.MeetingApplication.Creator + " " + FindMeetingApplication.MeetingApplication.CreateTime.ToString();

                    lblAuditOpinion.Text = uiMsg.get(lang, "common.label.AuditOpinion") + uiMsg.get(lang, "common.label.Colon");
                    txtAuditOpinion.Text = FindMeetingApplication.MeetingApplication.AuditOpinion;

                    // Submit sets AuditTime equal to CreateTime, while review and undo set
                    // AuditTime to the current time, so a difference means the application has
                    // been reviewed at least once and the reviewer line is shown.
                    if (FindMeetingApplication.MeetingApplication.CreateTime != FindMeetingApplication.MeetingApplication.AuditTime)
                    {
                        lblAudit.Text = uiMsg.get(lang, "common.button.Audit") + uiMsg.get(lang, "common.label.Colon");
                        lblAuditValue.Text = FindMeetingApplication.MeetingApplication.Audit + " " + FindMeetingApplication.MeetingApplication.AuditTime.ToString();
                    }

                    lblAuditResults.Text = uiMsg.get(lang, "common.label.AuditResults") + uiMsg.get(lang, "common.label.Colon");
                    // A pending application also loses its submit button here, so it cannot be
                    // resubmitted while it waits for review; any status outside these three leaves
                    // the result value blank.
                    if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Pending)
                    {
                        lblAuditResultsValue.Text = uiMsg.get(lang, "common.label.Pending");
                        btnSubmit.Visible = false;
                    }
                    else if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Approved)
                    {
                        lblAuditResultsValue.Text = uiMsg.get(lang, "common.label.Approved");
                        lblAuditResultsValue.ForeColor = System.Drawing.Color.Green;
                    }
                    else if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Rejected)
                    {
                        lblAuditResultsValue.Text = uiMsg.get(lang, "common.label.Rejected");
                        lblAuditResultsValue.ForeColor = System.Drawing.Color.Red;
                    }

                    // Pending keeps review and withdraw and drops undo. Approved and Rejected keep
                    // only undo, and hiding dropAuditOpinion for them also makes isAuditValid pass
                    // automatically.
                    if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Pending)
                    {
                        //Undo button does not appear
                        btnAntiaudit.Visible = false;
                    }
                    else if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Approved)
                    {
                        btnAudit.Visible = false;
                        btnWithdraw.Visible = false;
                        btnSubmit.Visible = false;
                        dropAuditOpinion.Visible = false;
                    }
                    else if (FindMeetingApplication.MeetingApplication.MeetingApplicationStatus == (int)MeetingApplicationStatus.Rejected)
                    {
                        btnAudit.Visible = false;
                        btnWithdraw.Visible = false;
                        btnSubmit.Visible = false;
                        dropAuditOpinion.Visible = false;
                    }
                }
            }
            else
            {
                // With neither query value there is no application to work on, so every action
                // button is hidden and the title turns into a red not-found message.
                lblMeetingAppEditTitle.Text = uiMsg.get(lang, "common.message.NoDataFound");
                lblMeetingAppEditTitle.ForeColor = System.Drawing.Color.Red;

                btnSubmit.Visible = false;
                btnWithdraw.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
            }

            //Operation
            if (null == Session["AVRight"] || 0 == int.Parse(Session["AVRight"].ToString()))
            {
                // With no AVRight entry, or an AVRight of 0, submit, review and undo are all
                // hidden whatever the status allowed; withdraw is not controlled by AVRight.
                btnSubmit.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
            }
            else
            {
                // AVRight is treated as bit flags. Each Convert.ToInt32(…, 2) parses a binary
                // string into a one-bit mask: 16 for submit, 4 for review and 2 for undo. For
                // example, AVRight 20 (16+4) keeps submit and review and hides undo.
                int intRight = int.Parse(Session["AVRight"].ToString());
                if ((intRight & Convert.ToInt32("000000000000000000000000010000", 2)) == 0)
                    btnSubmit.Visible = false;
                if ((intRight & Convert.ToInt32("000000000000000000000000000100", 2)) == 0)
                    btnAudit.Visible = false;
                if ((intRight & Convert.ToInt32("000000000000000000000000000010", 2)) == 0)
                    btnAntiaudit.Visible = false;
            }
        }
    }

    /// <summary>
    /// Adds two columns, the workgroup name first and then a template column rendered by
    /// GridViewItemTemplate from WorkgroupType in the chosen language. The order matters because
    /// RowDataBound takes the name from Cells[0].
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField boundName = new BoundField();
        boundName.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupNames");
        boundName.DataField = "WorkgroupName";

        TemplateField templateType = new TemplateField();
        templateType.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupTypes");
        templateType.ItemTemplate = new GridViewItemTemplate("WorkgroupType", lang);

        gridviewWorkgroup.Columns.Add(boundName);
        gridviewWorkgroup.Columns.Add(templateType);
    }

    //Submit meeting application
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (!IsValid)
            return;

        // The application is rebuilt entirely from the form, so any field left out here is not
        // carried over from the stored record.
        MeetingApplication objMeetingApplicationToModify = new MeetingApplication();
        // An empty hidden ID means the page opened in new mode and gets a fresh GUID; otherwise
        // the loaded ID is reused so the same application is modified.
        if (string.IsNullOrEmpty(hidMeetingApplicationID.Value))
        {
            objMeetingApplicationToModify.MeetingApplicationID = Guid.NewGuid().ToString();
        }
        else
        {
            objMeetingApplicationToModify.MeetingApplicationID = hidMeetingApplicationID.Value;
        }
        objMeetingApplicationToModify.MeetingRoomID = dropMeetingRoom.SelectedValue;
        objMeetingApplicationToModify.MeetingName = txtMeetingName.Text.Trim();
        objMeetingApplicationToModify.MeetingTheme = txtMeetingTheme.Text.Trim();
        objMeetingApplicationToModify.InternalStaff = txtAddressee.Text;
        // The user and group strings start empty so the += below builds them from scratch.
        objMeetingApplicationToModify.InternalUser = string.Empty;
        objMeetingApplicationToModify.InternalGroup = string.Empty;

        String areceivers = txtAddressee.Text;
        //Distinguish between group and people
        string[] areceiver = areceivers.Split(',');
        foreach (string a in areceiver)
        {
            if (a.LastIndexOf("-g") == a.Length - 2)
            {
                //Group
                objMeetingApplicationToModify.InternalGroup += a + ",";
            }
            else if (a != string.Empty)
            {
                //Individual
                objMeetingApplicationToModify.InternalUser += a + ",";
            }
        }
        //Remove the extra comma at the end
        if (objMeetingApplicationToModify.InternalUser != string.Empty)
        {
            // Each kept entry was appended with a trailing comma, so "abc," becomes "abc" here.
            objMeetingApplicationToModify.InternalUser = objMeetingApplicationToModify.InternalUser.Substring(0, objMeetingApplicationToModify.InternalUser.Length - 1);
        }
        if (objMeetingApplicationToModify.InternalGroup != string.Empty)
        {
            objMeetingApplicationToModify.InternalGroup = objMeetingApplicationToModify.InternalGroup.Substring(0, objMeetingApplicationToModify.InternalGroup.Length - 1);
        }

        objMeetingApplicationToModify.ExternalStaff = txtExternalStaff.Text;
       
        int intYear = 0;
        int intMonth = 0;
        int intDay = 0;
        DateTime dtTimeCombine;

        // The start time joins the calendar date with the selected hour and minute and zero
        // seconds, the same way isTimeValid does, so the saved times are the ones that were
        // validated.
        intYear = DateTime.Parse(txtStartTime.Text).Year;
        intMonth = DateTime.Parse(txtStartTime.Text).Month;
        intDay = DateTime.Parse(txtStartTime.Text).Day;
        dtTimeCombine = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour.SelectedValue.ToString()), int.Parse(dropMinute.SelectedValue.ToString()), 0);
        objMeetingApplicationToModify.StartTime = dtTimeCombine;

        intYear = DateTime.Parse(txtEndTime.Text).Year;
        intMonth = DateTime.Parse(txtEndTime.Text).Month;
        intDay = DateTime.Parse(txtEndTime.Text).Day;
        dtTimeCombine = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour2.SelectedValue.ToString()), int.Parse(dropMinute2.SelectedValue.ToString()), 0);
        objMeetingApplicationToModify.EndTime = dtTimeCombine;

        objMeetingApplicationToModify.MeetingDescription = txtRemarks.Text;
        // Every submit, new or resubmitted, returns the application to Pending and sets AuditTime
        // to CreateTime, the equality that Page_Load reads as not yet reviewed.
        objMeetingApplicationToModify.MeetingApplicationStatus = (int)MeetingApplicationStatus.Pending;
        objMeetingApplicationToModify.Creator = Session["oaUserID"].ToString();
        objMeetingApplicationToModify.CreateTime = DateTime.Now;
        objMeetingApplicationToModify.Audit = Session["oaUserID"].ToString();
        objMeetingApplicationToModify.AuditTime = objMeetingApplicationToModify.CreateTime;

        ProcessMeetingApplicationModify pMeetingApplicationModify = new ProcessMeetingApplicationModify();
        pMeetingApplicationModify.MeetingApplication = objMeetingApplicationToModify;
        pMeetingApplicationModify.Invoke();

        // win 1 or 2 writes a script that sends the parent page to the matching list. Any other or
        // missing win writes nothing, and the page simply re-renders after the postback.
        if (!string.IsNullOrEmpty(Request.QueryString["win"]))
        {
            if (Request.QueryString["win"] == "1")
            {
                Response.Write("<script language='javascript'>parent.location.href='ApplicationMeeting.aspx'</script>");
            }
            else if (Request.QueryString["win"] == "2")
            {
                Response.Write("<script language='javascript'>parent.location.href='MeetingManagement.aspx'</script>");
            }
        }   
    }

    /// <summary>
    /// Only data rows get the script. Hovering saves the old background in the client variable c
    /// before highlighting, and clicking passes the first cell's name text and the row's
    /// WorkgroupID to workgroupselect.
    /// </summary>
    protected void gridviewWorkgroup_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor='#FFFFFF'");
            e.Row.Attributes.Add("onclick", "javascript:workgroupselect('" + e.Row.Cells[0].Text + "','" + DataBinder.Eval(e.Row.DataItem, "WorkgroupID") + "')");
        }
    }

    //Validate Time
    protected void isTimeValid(object sender, ServerValidateEventArgs e)
    {
        // The dates and times are combined exactly as in btnSubmit_Click. Equal start and end
        // times are valid; for example, start 10:30 and end 10:00 on the same day fails.
        int intYear = 0;
        int intMonth = 0;
        int intDay = 0;
        DateTime dtTimeCombine1;
        DateTime dtTimeCombine2;

        intYear = DateTime.Parse(txtStartTime.Text).Year;
        intMonth = DateTime.Parse(txtStartTime.Text).Month;
        intDay = DateTime.Parse(txtStartTime.Text).Day;
        dtTimeCombine1 = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour.SelectedValue.ToString()), int.Parse(dropMinute.SelectedValue.ToString()), 0);

        intYear = DateTime.Parse(txtEndTime.Text).Year;
        intMonth = DateTime.Parse(txtEndTime.Text).Month;
        intDay = DateTime.Parse(txtEndTime.Text).Day;
        dtTimeCombine2 = new DateTime(intYear, intMonth, intDay, int.Parse(dropHour2.SelectedValue.ToString()), int.Parse(dropMinute2.SelectedValue.ToString()), 0);

        if (dtTimeCombine1 > dtTimeCombine2)
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }

    //Validate Review
    protected void isAuditValid(object sender, ServerValidateEventArgs e)
    {
        // The check applies only while the review list is visible. Its blank first item gives an
        // empty SelectedValue and fails, while a hidden list (new, approved or rejected
        // application) always passes.
        if (dropAuditOpinion.Visible)
        {
            if (string.IsNullOrEmpty(dropAuditOpinion.SelectedValue))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
        else
        {
            e.IsValid = true;
        }
    }

    //Review
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        // Only the status, opinion, reviewer and time are set, and they go to the status-only
        // process. The status is the enum integer chosen in dropAuditOpinion, which isAuditValid
        // has already required to be non-blank.
        if (!IsValid)
            return;

        MeetingApplication objMeetingApplicationToModify = new MeetingApplication();
        objMeetingApplicationToModify.MeetingApplicationID = hidMeetingApplicationID.Value;
        objMeetingApplicationToModify.MeetingApplicationStatus = int.Parse(dropAuditOpinion.SelectedValue);
        objMeetingApplicationToModify.AuditOpinion = txtAuditOpinion.Text;
        objMeetingApplicationToModify.Audit = Session["oaUserID"].ToString();
        objMeetingApplicationToModify.AuditTime = DateTime.Now;

        ProcessMeetingApplicationModifyStatus pMeetingApplicationModifyStatus = new ProcessMeetingApplicationModifyStatus();
        pMeetingApplicationModifyStatus.MeetingApplicatin = objMeetingApplicationToModify;
        pMeetingApplicationModifyStatus.Invoke();

        if (!string.IsNullOrEmpty(Request.QueryString["win"]))
        {
            if (Request.QueryString["win"] == "1")
            {
                Response.Write("<script language='javascript'>parent.location.href='ApplicationMeeting.aspx'</script>");
            }
            else if (Request.QueryString["win"] == "2")
            {
                Response.Write("<script language='javascript'>parent.location.href='MeetingManagement.aspx'</script>");
            }
        }
    }
    
    //UndoReview
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        // Undo returns the application to Pending and stamps AuditTime with the current time,
        // which now differs from CreateTime, so the reviewer line keeps showing. This handler does
        // not consult IsValid, so the page validators do not block it.
        MeetingApplication objMeetingApplicationToModify = new MeetingApplication();
        objMeetingApplicationToModify.MeetingApplicationID = hidMeetingApplicationID.Value;
        objMeetingApplicationToModify.MeetingApplicationStatus = (int)MeetingApplicationStatus.Pending;
        objMeetingApplicationToModify.AuditOpinion = txtAuditOpinion.Text;
        objMeetingApplicationToModify.Audit = Session["oaUserID"].ToString();
        objMeetingApplicationToModify.AuditTime = DateTime.Now;

        ProcessMeetingApplicationModifyStatus pMeetingApplicationModifyStatus = new ProcessMeetingApplicationModifyStatus();
        pMeetingApplicationModifyStatus.MeetingApplicatin = objMeetingApplicationToModify;
        pMeetingApplicationModifyStatus.Invoke();

        if (!string.IsNullOrEmpty(Request.QueryString["win"]))
        {
            if (Request.QueryString["win"] == "1")
            {
                Response.Write("<script language='javascript'>parent.location.href='ApplicationMeeting.aspx'</script>");
            }
            else if (Request.QueryString["win"] == "2")
            {
                Response.Write("<script language='javascript'>parent.location.href='MeetingManagement.aspx'</script>");
            }
        }
    }
}
