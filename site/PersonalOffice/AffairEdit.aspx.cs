/*
 * Drives an ASP.NET page for adding, editing, completing, reopening and deleting an affair and its
 * list of responsible people. The first load localizes every label, builds the time drop-downs and
 * sets button visibility from a permission bitmask held in session. It then either prepares an
 * empty form, when no "id" query value is given, or loads the affair and its people. Hidden fields
 * carry the affair id, creator, create time and name across postbacks, and the click handlers read
 * them back to save, log, send a notice and send the parent frame to Schedule.aspx.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

public partial class PersonalOffice_AffairEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request, because the controls keep their items, text
        // and visibility in view state across postbacks.
        if (!IsPostBack)
        {
            short languageCode;

            // A missing or non-numeric session language falls into the catch and uses code 3, so
            // one bad session value cannot stop the page from loading.
            try
            {
                languageCode = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageCode = 3;
            }

            UIMessageManager manager = UIMessageManager.getInstance();

            // These four texts go into hidden fields rather than visible labels, so they are
            // rendered into the page for the delete confirmation step.
            this.hidTitle.Value = manager.get(languageCode, "common.label.DeleteConfirmation");
            this.hidMessage.Value = manager.get(languageCode, "common.message.DeleteWarning");
            this.hidYes.Value = manager.get(languageCode, "common.button.OK");
            this.hidNo.Value = manager.get(languageCode, "common.button.Cancel");

            this.lblAffairsName.Text = manager.get(languageCode, "common.affair.AffairName") + manager.get(languageCode, "common.label.Colon");
            this.valrAffairsName.ErrorMessage = manager.get(languageCode, "common.message.AffairNameNeed");
            this.lblAffairsContent.Text = manager.get(languageCode, "common.affair.AffairContent") + manager.get(languageCode, "common.label.Colon");
            this.lblResponsible.Text = manager.get(languageCode, "common.affair.Responsible") + manager.get(languageCode, "common.label.Colon");
            this.lblStartDate.Text = manager.get(languageCode, "common.label.StartDate") + manager.get(languageCode, "common.label.Colon");
            this.lblEndDate.Text = manager.get(languageCode, "common.label.EndDate") + manager.get(languageCode, "common.label.Colon");
            this.chkImportant.Text = manager.get(languageCode, "common.button.Important");
            this.chkUrgent.Text = manager.get(languageCode, "common.button.Urgent");
            this.btnSave.Text = manager.get(languageCode, "common.button.Save");

            this.lblSelectStaff.Text = manager.get(languageCode, "common.mail.SelectStaff");
            this.lblSelectByDepartment.Text = manager.get(languageCode, "common.mail.SelectByDepartment");
            this.btnOK.Text = manager.get(languageCode, "common.button.OK");
            this.btnSelect.Text = manager.get(languageCode, "common.button.Select");
            this.btnRemove.Text = manager.get(languageCode, "common.button.Remove");
            this.btnSetCompleted.Text = manager.get(languageCode, "common.button.SetCompleted");
            this.btnReopen.Text = manager.get(languageCode, "common.button.Reopen");
            this.btnDelete.Value = manager.get(languageCode, "common.button.Delete");
            // Hidden through a style rather than Visible = false, so the button is still rendered
            // and stays in the page, where a hidden control would not be output at all.
            this.btnDeleteTrue.Attributes.Add("style", "display:none");
            this.valxUser.ErrorMessage = manager.get(languageCode, "common.message.ResponsiblePersonNeed");

            // Set as an HTML attribute instead of the TextBox ReadOnly property, so the browser
            // blocks typing and the dates come only from the calendar extenders, while the posted
            // value still reaches the server.
            this.txtStartDate.Attributes.Add("readonly", "true");
            this.txtEndDate.Attributes.Add("readonly", "true");

            this.valeAffairsContent.ErrorMessage = manager.get(languageCode, "common.message.MaxLength500");

            this.lblHour.Text = manager.get(languageCode, "common.label.Hour");
            this.lblMinute.Text = manager.get(languageCode, "common.label.Minute");
            this.lblHour2.Text = manager.get(languageCode, "common.label.Hour");
            this.lblMinute2.Text = manager.get(languageCode, "common.label.Minute");

            // This format must match the "yyyy/MM/dd" strings written into the date boxes when an
            // affair is loaded, and the dates that DateTime.Parse reads back in btnSave_Click.
            this.CalendarExtender1.Format = "yyyy/MM/dd";
            this.CalendarExtender2.Format = "yyyy/MM/dd";

            // Both start and end hour lists hold values "0" to "23" without zero padding, with the
            // current hour preselected, so a load must look up hours with an unpadded ToString().
            for (int hour = 0; hour < 24; hour++)
            {
                ListItem item = new ListItem(hour.ToString(), hour.ToString());
                if (hour == DateTime.Now.Hour)
                {
                    item.Selected = true;
                }
                this.dropHour.Items.Add(item);

                ListItem item2 = new ListItem(hour.ToString(), hour.ToString());
                if (hour == DateTime.Now.Hour)
                {
                    item2.Selected = true;
                }
                this.dropHour2.Items.Add(item2);
            }

            // Minute lists hold "0" to "59" with 0 preselected, so a new affair starts on the
            // current hour at minute zero.
            for (int minute = 0; minute < 60; minute++)
            {
                ListItem item = new ListItem(minute.ToString(), minute.ToString());
                if (minute == 0)
                {
                    item.Selected = true;
                }
                this.dropMinute.Items.Add(item);

                ListItem item2 = new ListItem(minute.ToString(), minute.ToString());
                if (minute == 0)
                {
                    item2.Selected = true;
                }
                this.dropMinute2.Items.Add(item2);
            }

            Random rand = new Random();
            // Next(0, 100) returns 0 to 99, so only draws 91 to 99, nine of the hundred values,
            // run the active-user count below, and most loads skip the extra query.
            int num = rand.Next(0, 100);
            if (num > 90)
            {
                ProcessEndUserFindAll userListProcesser = new ProcessEndUserFindAll();
                userListProcesser.Invoke();

                int activeUserCount = 0;
                if (userListProcesser.IsEndUserFound)
                {
                    // Only rows whose EndUserStatus parses to 1 are counted, and a non-numeric
                    // status would throw here.
                    foreach (DataRow row in userListProcesser.ResultSet.Tables[0].Rows)
                    {
                        if (int.Parse(row["EndUserStatus"].ToString()) == 1)
                        {
                            activeUserCount++;
                        }
                    }
                }

                // At 25 or more counted users the page goes to the shared error page, passing the
                // enum value as the id query value.
                if (activeUserCount >= 25)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + ((int)ErrorPageContentType.ExceedUserNumberLimit).ToString());
                    return;
                }

            }

            // The user's setting is read for its NameMode, which decides how every name on this
            // page is put together by Functions.GetComplexName.
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind settingFinder = new ProcessSettingFind();
            settingFinder.Setting = setting;
            settingFinder.GetValidSetting();

            // An empty or missing "id" query value means a new affair, and any other value opens
            // an existing one.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // A null or zero rights value hides every editing button at once, so no bit tests
                // are needed.
                if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
                {
                    this.btnSave.Visible = false;
                    this.btnSelect.Visible = false;
                    this.btnRemove.Visible = false;
                    this.btnSetCompleted.Visible = false;
                    this.btnRemove.Visible = false;
                }
                else
                {
                    // Each Convert.ToInt32(..., 2) turns a binary string into a one-bit mask, and
                    // ANDing it with the session rights gives zero when that right is absent,
                    // which hides the matching control.
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                    {
                        this.btnSave.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        this.btnSelect.Visible = false;
                        this.pnlUserList.Visible = false;
                        this.btnRemove.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        this.btnSetCompleted.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        this.btnRemove.Visible = false;
                    }
                }

                this.lblAffairEditTitle.Text = manager.get(languageCode, "common.affair.AddAffair");
                // The creating user is put in the responsible list from the start, which also
                // satisfies the IsUserFound validator unless they are removed.
                this.lstUser.Items.Add(new ListItem(Functions.GetComplexName(Session["oaUserName"].ToString(), Session["oaUserForeignName"].ToString(), settingFinder.Setting.NameMode), Session["oaUserID"].ToString()));
                // Completing, reopening and deleting make no sense before the affair exists, so
                // these buttons are hidden for a new one.
                this.btnSetCompleted.Visible = false;
                this.btnReopen.Visible = false;
                this.btnDelete.Attributes.Add("style", "display:none");
            }
            else
            {
                if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
                {
                    this.btnSave.Visible = false;
                    this.btnSelect.Visible = false;
                    this.btnRemove.Visible = false;
                    this.btnSetCompleted.Visible = false;
                    this.btnRemove.Visible = false;
                }
                else
                {
                    // Save is tested against a different bit here than in the add branch, so add
                    // and edit rights are granted apart.
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    {
                        this.btnSave.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        this.btnSelect.Visible = false;
                        this.pnlUserList.Visible = false;
                        this.btnRemove.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        this.btnSetCompleted.Visible = false;
                    }
                    if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        this.btnRemove.Visible = false;
                    }
                }

                // The id is copied into a hidden field because later postbacks read hidAffairID,
                // not the query string.
                this.hidAffairID.Value = Request.QueryString["id"];
                this.lblAffairEditTitle.Text = manager.get(languageCode, "common.affair.OperationAffair"); ;

                Affair affair = new Affair();
                ProcessAffairFind affairFinder = new ProcessAffairFind();
                affair.AffairID = this.hidAffairID.Value;

                affairFinder.Affair = affair;
                affairFinder.Invoke();
                if (affairFinder.IsFound)
                {
                    // A completed affair is shown read-only: the inputs are hidden and their
                    // values go into labels, with the hour and minute lists and the Save, Complete
                    // and Delete actions taken away.
                    if (affairFinder.Affair.IsComplete)
                    {
                        this.txtAffairsName.Visible = false;
                        // Labels output their text as raw HTML, so the user-entered name and
                        // content are HTML-encoded before they are shown.
                        this.lblAffairsNameValue.Text = HttpUtility.HtmlEncode(affairFinder.Affair.AffairName) + "(" + manager.get(languageCode, "common.affair.Completed") + ")";

                        this.txtAffairsContent.Visible = false;
                        this.lblAffairsContentValue.Text = HttpUtility.HtmlEncode(affairFinder.Affair.AffairContent);

                        this.txtStartDate.Visible = false;
                        this.lblStartDateValue.Text = affairFinder.Affair.StartDate.ToString();

                        this.txtEndDate.Visible = false;
                        this.lblEndDateValue.Text = affairFinder.Affair.EndDate.ToString();

                        this.btnSave.Visible = false;
                        this.btnSetCompleted.Visible = false;
                        this.btnDelete.Attributes.Add("style", "display:none");
                        this.redstar.Visible = false;

                        this.lblCloseBy.Text = manager.get(languageCode, "common.affair.CloseBy");
                        // Shows who closed the affair as the modifier name, a space and the last
                        // modify time.
                        this.lblCloseByValue.Text = affairFinder.ModifierName + " " + affairFinder.Affair.ModifyTime.ToString();

                        this.dropHour.Visible = false;
                        this.dropHour2.Visible = false;
                        this.dropMinute.Visible = false;
                        this.dropMinute2.Visible = false;
                        this.lblHour.Visible = false;
                        this.lblHour2.Visible = false;
                        this.lblMinute.Visible = false;
                        this.lblMinute2.Visible = false;
                        this.chkImportant.Enabled = false;
                        this.chkUrgent.Enabled = false;
                    }
                    else
                    {
                        // TextBoxes encode their own output, so the raw name and content are
                        // assigned without encoding here.
                        this.txtAffairsName.Text = affairFinder.Affair.AffairName;
                        this.txtAffairsContent.Text = affairFinder.Affair.AffairContent;
                        this.txtStartDate.Text = affairFinder.Affair.StartDate.Date.ToString("yyyy/MM/dd");
                        this.txtEndDate.Text = affairFinder.Affair.EndDate.Date.ToString("yyyy/MM/dd");

                        // The drop-downs were built with the current hour preselected.
                        // ClearSelection is needed before marking the stored value, because a
                        // DropDownList with two selected items throws when it renders. A null
                        // result leaves the default selection in place.
                        ListItem item = this.dropHour.Items.FindByValue(affairFinder.Affair.StartDate.Hour.ToString());
                        if (item != null)
                        {
                            this.dropHour.ClearSelection();
                            item.Selected = true;
                        }

                        item = this.dropMinute.Items.FindByValue(affairFinder.Affair.StartDate.Minute.ToString());
                        if (item != null)
                        {
                            this.dropMinute.ClearSelection();
                            item.Selected = true;
                        }

                        item = this.dropHour2.Items.FindByValue(affairFinder.Affair.EndDate.Hour.ToString());
                        if (item != null)
                        {
                            this.dropHour2.ClearSelection();
                            item.Selected = true;
                        }

                        item = this.dropMinute2.Items.FindByValue(affairFinder.Affair.EndDate.Minute.ToString());
                        if (item != null)
                        {
                            this.dropMinute2.ClearSelection();
                            item.Selected = true;
                        }

                        this.btnReopen.Visible = false;
                    }
                }
                else
                {
                    // When no affair is found, the title becomes a red "data not present" message
                    // and the actions are hidden.
                    this.lblAffairEditTitle.Text = manager.get(languageCode, "common.message.DataNotPresent");
                    this.lblAffairEditTitle.ForeColor = System.Drawing.Color.Red;
                    this.btnSave.Visible = false;
                    this.btnDelete.Attributes.Add("style", "display:none");
                    this.btnSetCompleted.Visible = false;
                    this.btnReopen.Visible = false;
                    this.btnSelect.Attributes.Add("style", "display:none");
                    this.btnRemove.Visible = false;
                }

                // The hidden fields keep the original name, creator and create time, so saves keep
                // the original creator and delete logs can still name the affair after it is gone.
                this.hidAffairsName.Value = affairFinder.Affair.AffairName;
                this.hidCreator.Value = affairFinder.Affair.Creator;
                this.hidCreatTime.Value = affairFinder.Affair.CreateTime.ToString();

                this.lblCreator.Text = manager.get(languageCode, "common.affair.Creator");
                this.lblCreatorValue.Text = affairFinder.CreatorName;
                this.chkImportant.Checked = affairFinder.Affair.IsImportant;
                this.chkUrgent.Checked = affairFinder.Affair.IsUrgent;

                AffairPerson affairPerson = new AffairPerson();
                affairPerson.AffairID = this.hidAffairID.Value;

                ProcessAffairPersonFind affairPersonProcesser = new ProcessAffairPersonFind();
                affairPersonProcesser.AffairPerson = affairPerson;
                affairPersonProcesser.Invoke();

                // Responsible people arrive as rows holding EndUserName, ForeignName and
                // EndUserID.
                if (affairPersonProcesser.IsAffairPersonFound)
                {
                    if (affairFinder.Affair.IsComplete)
                    {
                        lstUser.Visible = false;
                        btnSelect.Visible = false;
                        btnRemove.Visible = false;
                        pnlUserList.Visible = false;

                        // For a completed affair, the names are joined with "<br/>" into one
                        // label, giving one name per line, and the editable list is hidden.
                        foreach (DataRow row in affairPersonProcesser.ResultSet.Tables[0].Rows)
                        {
                            this.lblResponsibleValue.Text += Functions.GetComplexName(row["EndUserName"].ToString(), row["ForeignName"].ToString(), settingFinder.Setting.NameMode) + "<br/>";
                        }
                    }
                    else
                    {
                        foreach (DataRow row in affairPersonProcesser.ResultSet.Tables[0].Rows)
                        {
                            // Each list item shows the built display name and carries EndUserID as
                            // its value, which btnSave_Click joins into the receiver list.
                            this.lstUser.Items.Add(new ListItem(Functions.GetComplexName(row["EndUserName"].ToString(), row["ForeignName"].ToString(), settingFinder.Setting.NameMode), row["EndUserID"].ToString()));
                        }
                    }
                }
            }

            bool nameMode = settingFinder.Setting.NameMode;
            // The department and user tree is built only when it is still empty and a root
            // department exists.
            if (this.tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind rootFinder = new ProcessDepartmentRootFind();
                Department department = new Department();
                rootFinder.Department = department;
                rootFinder.Invoke();
                if (rootFinder.IsRootDepartmentCreated)
                {
                    Functions.CreateDepartmentUserTree(this.tvwDepartment, nameMode, "Affair", false, languageCode);
                }
            }
        }
    }

    protected void btnSelect_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Removes the selected people from the responsible list and unchecks their nodes in the
    /// department tree, so a later OK click does not add them back.
    /// </summary>
    protected void btnRemove_Click(object sender, EventArgs e)
    {
        int count = lstUser.Items.Count;
        int position = 0;

        // The loop runs once per original item while position tracks the live index. Stepping
        // position back after a removal makes the item that moved into the freed slot get checked
        // next. Example with [A, B, C] and B selected: position goes 0, 1, B is removed, back to 0
        // and then up to 1, where C is checked.
        for (int index = 0; index < count; index++)
        {
            ListItem item = lstUser.Items[position];
            if (lstUser.Items[position].Selected)
            {
                this.lstUser.Items.Remove(item);

                position--;

                // Starts from a new detached node, so when no checked tree node matches,
                // unchecking it changes nothing in the tree. When several nodes match, the last
                // one wins.
                TreeNode node = new TreeNode();
                foreach (TreeNode n in this.tvwDepartment.CheckedNodes)
                {
                    // Uses Contains rather than equality because node values hold the id followed
                    // by a comma and a type.
                    if (n.Value.Contains(item.Value))
                    {
                        node = n;
                    }
                }

                if (node != null)
                {
                    node.Checked = false;
                }
            }

            position++;
        }
    }

    /// <summary>
    /// Copies every checked tree node into the responsible list, skipping ids already listed.
    /// </summary>
    protected void btnOk_Click(object sender, EventArgs e)
    {
        foreach (TreeNode node in tvwDepartment.CheckedNodes)
        {
            bool isNew = true;

            // Node values are split on commas into id and type. Split always returns at least one
            // part, so id gets the first part. A value without a comma throws on parts[1], and the
            // empty catch leaves type empty.
            string[] parts = System.Text.RegularExpressions.Regex.Split(node.Value, ",");

            string id = string.Empty;
            string type = string.Empty;

            try
            {
                id = parts[0];
                type = parts[1];
            }
            catch
            {
            }

            foreach (ListItem item in this.lstUser.Items)
            {
                // Matching on the id alone stops a person already in the list from being added
                // twice.
                if (id == item.Value)
                {
                    isNew = false;
                    break;
                }
            }

            if (isNew)
            {
                // The node text is HTML-decoded so the list item holds plain text.
                lstUser.Items.Add(new ListItem(HttpUtility.HtmlDecode(node.Text), id));
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid includes the IsUserFound check, so nothing is saved unless at least one
        // responsible person is listed.
        if (this.IsValid)
        {
            string affairPersonIDs = string.Empty;

            foreach (ListItem item in lstUser.Items)
            {
                // Builds a comma-joined id list, and the check below trims the trailing comma.
                // Example: ids A and B give "A,B," and then "A,B".
                affairPersonIDs += item.Value + ",";
            }

            if (!string.IsNullOrEmpty(affairPersonIDs))
            {
                if (affairPersonIDs.LastIndexOf(',') == affairPersonIDs.Length - 1)
                {
                    affairPersonIDs = affairPersonIDs.Substring(0, affairPersonIDs.Length - 1);
                }

                Affair affair = new Affair();

                // An empty hidden id means the add path, so a new GUID is made. The GUID is not
                // written back to hidAffairID, which keeps the log choice below on the add branch.
                if (string.IsNullOrEmpty(this.hidAffairID.Value))
                {
                    affair.AffairID = Guid.NewGuid().ToString();
                }
                else
                {
                    affair.AffairID = this.hidAffairID.Value;
                }

                affair.AffairName = this.txtAffairsName.Text;
                affair.AffairContent = this.txtAffairsContent.Text;

                int startYear, startMonth, startDay;

                // An empty date box falls back to today. Only year, month and day are taken from
                // the date, and the hour and minute come from the drop-downs, with seconds set to
                // zero.
                if (string.IsNullOrEmpty(this.txtStartDate.Text))
                {
                    startYear = DateTime.Now.Year;
                    startMonth = DateTime.Now.Month;
                    startDay = DateTime.Now.Day;
                }
                else
                {
                    startYear = DateTime.Parse(this.txtStartDate.Text).Year;
                    startMonth = DateTime.Parse(this.txtStartDate.Text).Month;
                    startDay = DateTime.Parse(this.txtStartDate.Text).Day;
                }

                DateTime start = new DateTime(startYear, startMonth, startDay,
                    int.Parse(this.dropHour.SelectedValue.ToString()), int.Parse(this.dropMinute.SelectedValue.ToString()), 0);

                int endYear, endMonth, endDay;

                if (string.IsNullOrEmpty(this.txtEndDate.Text))
                {
                    endYear = DateTime.Now.Year;
                    endMonth = DateTime.Now.Month;
                    endDay = DateTime.Now.Day;
                }
                else
                {
                    endYear = DateTime.Parse(this.txtEndDate.Text).Year;
                    endMonth = DateTime.Parse(this.txtEndDate.Text).Month;
                    endDay = DateTime.Parse(this.txtEndDate.Text).Day;
                }

                DateTime end = new DateTime(endYear, endMonth, endDay,
                    int.Parse(this.dropHour2.SelectedValue.ToString()), int.Parse(this.dropMinute2.SelectedValue.ToString()), 0);

                // An end earlier than the start is moved up to the start. Example: start at 10:30
                // and end at 09:00 on the same day gives an end of 10:30.
                if (end < start)
                {
                    end = start;
                }

                affair.StartDate = start;
                affair.EndDate = end;
                affair.IsImportant = this.chkImportant.Checked;
                affair.IsUrgent = this.chkUrgent.Checked;

                // Creator and create time come from the hidden fields when editing, so the
                // original author and time are kept, and from the current user and clock only when
                // adding.
                if (string.IsNullOrEmpty(this.hidCreator.Value))
                {
                    affair.Creator = Session["oaUserID"].ToString();
                }
                else
                {
                    affair.Creator = this.hidCreator.Value;
                }

                if (string.IsNullOrEmpty(this.hidCreatTime.Value))
                {
                    affair.CreateTime = DateTime.Now;
                }
                else
                {
                    affair.CreateTime = DateTime.Parse(this.hidCreatTime.Value);
                }

                affair.Modifier = Session["oaUserID"].ToString();
                affair.ModifyTime = DateTime.Now;
                // Every save leaves the affair not completed, and completion is changed only
                // through btnSetCompleted_Click and btnReopen_Click.
                affair.IsComplete = false;

                ProcessAffairModify affairProcesser = new ProcessAffairModify();
                // The people are passed as the same comma-joined id string, alongside the affair
                // itself.
                affairProcesser.AffairPersonIDs = affairPersonIDs;
                affairProcesser.Affair = affair;
                affairProcesser.Invoke();

                //System log
                SystemLogManager sysLogMg = SystemLogManager.getInstance();
                // The hidden id is still empty on the add path, so this tells a new affair from an
                // edit for the log code. The logged name is cut to 50 characters.
                if (string.IsNullOrEmpty(this.hidAffairID.Value))
                {
                    sysLogMg.AddLog("AFFAIR_ADD", "User " + Session["oaUserCode"].ToString() + " Create Affair:"
                            + StringProcessor.getSubStr(affair.AffairName, 50) + ".", Session["oaUserID"].ToString());
                }
                else
                {
                    sysLogMg.AddLog("AFFAIR_MOD", "User " + Session["oaUserCode"].ToString() + " Modify Affair:"
                        + StringProcessor.getSubStr(affair.AffairName, 50) + ".", Session["oaUserID"].ToString());
                }

                EndUser endUser = new EndUser();
                endUser.EndUserID = Session["oaUserID"].ToString();
                ProcessEndUserFind endUserFinder = new ProcessEndUserFind();
                endUserFinder.EndUser = endUser;
                endUserFinder.Invoke();
                string creatorName = "";
                if (endUserFinder.IsFound)
                {
                    // The sender's display name is built as name followed by the foreign name in
                    // parentheses. It stays empty when the user is not found.
                    creatorName = endUserFinder.EndUser.EndUserName + "(" + endUserFinder.EndUser.ForeignName + ")";
                }

                //Send a system message
                Message message = new Message();
                message.SenderID = "00000000-0000-0000-0000-000000000000";
                // The whole comma-joined id list is used as the receiver, so one notice record
                // covers all responsible people.
                message.ReceiverID = affairPersonIDs;
                message.IsRead = false;
                // The content is built from placeholder tokens around the creator name and the
                // affair name cut to 50 characters.
                message.MessageContent = "{3}" + creatorName + "{01}{4}" + StringProcessor.getSubStr(affair.AffairName, 50) + "{02}";
                message.CreateTime = DateTime.Now;
                message.ReadTime = message.CreateTime;
                message.MessageType = (int)MessageType.AffairMessage;
                message.ObjectID = affair.AffairID;

                ProcessMessageModify processer = new ProcessMessageModify();
                processer.Message = message;
                processer.Invoke();

                // The script changes the parent frame's location, not this page, so the host page
                // goes back to Schedule.aspx.
                Response.Write("<script language='javascript'>parent.location.href='Schedule.aspx'</script>");
            }
        }
    }

    /// <summary>
    /// A server-side validator: it passes only when the responsible list has at least one entry.
    /// </summary>
    protected void IsUserFound(object sender, ServerValidateEventArgs e)
    {
        if (lstUser.Items.Count > 0)
        {
            e.IsValid = true;
        }
        else
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Builds an affair holding only the id, the completion flag and the modifier details.
    /// ProcessAffairCompleteUpdate receives just these values, with no name, dates or people.
    /// </summary>
    protected void btnSetCompleted_Click(object sender, EventArgs e)
    {
        Affair affair = new Affair();
        affair.AffairID = this.hidAffairID.Value;
        affair.IsComplete = true;

        affair.Modifier = Session["oaUserID"].ToString();
        affair.ModifyTime = DateTime.Now;

        ProcessAffairCompleteUpdate affairProcesser = new ProcessAffairCompleteUpdate();
        affairProcesser.Affair = affair;
        affairProcesser.Invoke();

        Response.Write("<script language='javascript'>parent.location.href='Schedule.aspx'</script>");
    }

    /// <summary>
    /// Reopening is the same update as completing with the flag set to false. The id comes from the
    /// hidden field set on the first load.
    /// </summary>
    protected void btnReopen_Click(object sender, EventArgs e)
    {
        Affair affair = new Affair();
        affair.AffairID = this.hidAffairID.Value;
        affair.IsComplete = false;

        affair.Modifier = Session["oaUserID"].ToString();
        affair.ModifyTime = DateTime.Now;

        ProcessAffairCompleteUpdate affairProcesser = new ProcessAffairCompleteUpdate();
        affairProcesser.Affair = affair;
        affairProcesser.Invoke();

        Response.Write("<script language='javascript'>parent.location.href='Schedule.aspx'</script>");
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Rights are checked again on the server, so a postback from a user without the delete bit
        // returns without removing anything or redirecting.
        if (Session["PORight"] == null || (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0) return;
        Affair affair = new Affair();
        affair.AffairID = this.hidAffairID.Value;

        ProcessAffairRemove affairProcesser = new ProcessAffairRemove();
        affairProcesser.Affair = affair;
        affairProcesser.Invoke();

        //System log
        SystemLogManager sysLogMg = SystemLogManager.getInstance();
        // The name is read from the hidden field filled when the page loaded, because the affair
        // record has already been removed at this point.
        sysLogMg.AddLog("AFFAIR_DEL", "User " + Session["oaUserCode"].ToString() + " Affair Delete: " + StringProcessor.getSubStr(this.hidAffairsName.Value, 50) + ".", Session["oaUserID"].ToString());

        Response.Write("<script language='javascript'>parent.location.href='Schedule.aspx'</script>");
    }
}
