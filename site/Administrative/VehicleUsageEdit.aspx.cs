/*
 * Creates, edits and deletes one vehicle usage record. On the first request it fills localized
 * labels, hour and minute lists and a list of vehicles in normal status, then shows either a blank
 * form or, when the query string carries an id, the stored record. The record id is kept in a
 * hidden field so that the save and delete handlers can read it back on postback. Each handler
 * checks a bit of the session value AVRight2, calls a business-logic process object and then sends
 * the parent frame to VehicleApplication.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_VehicleUsageEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request. On postbacks it would overwrite what the user
        // selected and add the list items a second time; view state keeps the controls' values
        // instead.
        if (!IsPostBack)
        {
            int currentLanguage;
            // If the session entry is missing, ToString throws; if it is not an integer, Parse
            // throws. Both cases fall back to language 3.
            try
            {
                currentLanguage = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // The hidden fields hand the delete confirmation title, message and button captions to
            // the rendered page.
            hidTitle.Value = uiMsg.get(currentLanguage, "common.label.DeleteConfirmation");

            hidMessage.Value = uiMsg.get(currentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(currentLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(currentLanguage, "common.button.Cancel");

            // Each caption is the localized label text followed by the localized colon text.
            lblVehicle.Text = uiMsg.get(currentLanguage, "common.administrative.Vehicle") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblStartTime.Text = uiMsg.get(currentLanguage, "common.label.StartTime") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblEndTime.Text = uiMsg.get(currentLanguage, "common.label.EndTime") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblReason.Text = uiMsg.get(currentLanguage, "common.administrative.MaintenanceReasons") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblResponsiblePerson.Text = uiMsg.get(currentLanguage, "common.administrative.VehicleUsers") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblRemark.Text = uiMsg.get(currentLanguage, "common.administration.Remark") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblDestination.Text = uiMsg.get(currentLanguage, "common.administrative.Destination") + uiMsg.get(currentLanguage, "common.label.Colon");
            lblMileage.Text = uiMsg.get(currentLanguage, "common.administrative.Mileage") + uiMsg.get(currentLanguage, "common.label.Colon");

            btnSave.Text = uiMsg.get(currentLanguage, "common.button.Save");
            btnDelete.Value = uiMsg.get(currentLanguage, "common.button.Delete");

            // The real delete button is hidden by an inline style rather than Visible=false. It is
            // therefore still rendered, and its server click can still be raised.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            lblHour.Text = uiMsg.get(currentLanguage, "common.label.Hour");
            lblMinute.Text = uiMsg.get(currentLanguage, "common.label.Minute");

            // The date boxes are read-only, so dates are entered through the calendar extenders.
            // Their yyyy/MM/dd format matches the text written here and the text parsed by
            // DateTime.Parse in btnSave_Click.
            txtStartTime.Attributes.Add("readonly", "true");
            txtStartTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            lblHour2.Text = lblHour.Text;
            lblMinute2.Text = lblMinute.Text;
            // The end date is left blank. btnSave_Click treats a blank end date as a vehicle still
            // in use.
            txtEndTime.Attributes.Add("readonly", "true");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            valxVehicle.ErrorMessage = uiMsg.get(currentLanguage, "common.message.VehicleNeed");
            valrResponsiblePerson.ErrorMessage = uiMsg.get(currentLanguage, "common.message.VehicleUsersNeed");
            valrDestination.ErrorMessage = uiMsg.get(currentLanguage, "common.message.DestinationNeed");
            valeReason.ErrorMessage = uiMsg.get(currentLanguage, "common.message.MaxLength500");
            valeRemark.ErrorMessage = uiMsg.get(currentLanguage, "common.message.MaxLength500");

            // hour and minute
            for (int i = 0; i < 24; i++)
            {
                // Values are unpadded strings "0" to "23" (and "0" to "59" for minutes). This lets
                // FindByValue match Hour.ToString() and Minute.ToString() when a record loads. The
                // defaults give a start of 9:00 and an end of 9:59.
                ListItem li = new ListItem(i.ToString(), i.ToString());
                if (i == 9)
                {
                    li.Selected = true;
                }
                dropHour.Items.Add(li);

                ListItem li2 = new ListItem(i.ToString(), i.ToString());
                if (i == 9)
                {
                    li2.Selected = true;
                }
                dropHour2.Items.Add(li2);
            }
            for (int i = 0; i < 60; i++)
            {
                ListItem li = new ListItem(i.ToString(), i.ToString());
                if (i == 0)
                {
                    li.Selected = true;
                }
                dropMinute.Items.Add(li);

                ListItem li2 = new ListItem(i.ToString(), i.ToString());
                if (i == 59)
                {
                    li2.Selected = true;
                }
                dropMinute2.Items.Add(li2);
            }

            // Vehicle,1 is available
            Vehicle postVehicle = new Vehicle();
            // The search asks for vehicles in normal status with an empty vehicle code.
            postVehicle.VehicleStatus = Constants.VEHICLESTATUS_NORMAL;
            postVehicle.VehicleCode = "";
            ProcessVehiclesFind pVehicleFind = new ProcessVehiclesFind();
            pVehicleFind.Vehicle = postVehicle;
            pVehicleFind.Invoke();

            // The leading blank item gives an empty SelectedValue when nothing is chosen, and
            // isVehicleFind rejects that.
            dropVehicle.Items.Add(new ListItem("", ""));
            DataSet ds;
            if (pVehicleFind.IsFound)
            {
                ds = pVehicleFind.ResultSet;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The item text is the vehicle code, a space and the plate number; the item
                    // value is VehicleID.
                    dropVehicle.Items.Add(new ListItem(dr["VehicleCode"].ToString() + " " + dr["PlateNumber"].ToString(), dr["VehicleID"].ToString()));
                }
            }

            // NEW
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // In new mode there is no record to delete, so Delete is hidden.
                lblVehicleUsageTitle.Text = uiMsg.get(currentLanguage, "common.administrative.NewVehicleUsingRecord");
                btnDelete.Visible = false;

                ////////////////////////////////// right management ////////////////////////////////
                if (Session["AVRight2"] == null || Int32.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    // Save is hidden when AVRight2 is absent or zero.
                    btnSave.Visible = false;
                }
                else
                {
                    // Convert.ToInt32 with base 2 turns the string into a single-bit mask. Save
                    // stays visible only when AVRight2 has that bit set.
                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }

            }
            // EDIT
            else
            {
                lblVehicleUsageTitle.Text = uiMsg.get(currentLanguage, "common.administrative.EditVehicleUsingRecord");
                // A non-empty hidden id is what tells btnSave_Click to update rather than insert,
                // and it gives btnDeleteTrue_Click its target.
                hidVehicleUsageID.Value = Request.QueryString["id"];
                FenlaNor.Common.VehicleUsage postVehicleUsage = new FenlaNor.Common.VehicleUsage();
                postVehicleUsage.VehicleUsageID = hidVehicleUsageID.Value;
                ProcessVehicleUsageFind pfind = new ProcessVehicleUsageFind();
                pfind.VehicleUsage = postVehicleUsage;
                pfind.Invoke();
                if (pfind.IsFound)
                {
                    ListItem newListItem;

                    // The vehicle list is replaced by a single item for the record's own vehicle.
                    // In edit mode the vehicle cannot be changed, and it shows even if it is no
                    // longer in normal status.
                    newListItem = new ListItem(pfind.VehicleCode + " " + pfind.PlateNumber, pfind.VehicleUsage.VehicleID);
                    dropVehicle.Items.Clear();
                    dropVehicle.Items.Add(newListItem);
                    txtStartTime.Text = pfind.VehicleUsage.StartTime.ToString("yyyy/MM/dd");

                    // FindByValue returns null when no item matches, leaving the default
                    // selection. ClearSelection comes first because a DropDownList with two
                    // selected items throws when rendered.
                    newListItem = dropHour.Items.FindByValue(pfind.VehicleUsage.StartTime.Hour.ToString());
                    if (newListItem != null)
                    {
                        dropHour.ClearSelection();
                        newListItem.Selected = true;
                    }
                    newListItem = dropMinute.Items.FindByValue(pfind.VehicleUsage.StartTime.Minute.ToString());
                    if (newListItem != null)
                    {
                        dropMinute.ClearSelection();
                        newListItem.Selected = true;
                    }

                    // End fields are filled only when EndTime differs from the value btnSave_Click
                    // stores for a blank end date. Otherwise Delete is hidden, so only finished
                    // usages offer deletion.
                    if (pfind.VehicleUsage.EndTime != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                    {
                        txtEndTime.Text = pfind.VehicleUsage.EndTime.ToString("yyyy/MM/dd");
                        newListItem = dropHour2.Items.FindByValue(pfind.VehicleUsage.EndTime.Hour.ToString());
                        if (newListItem != null)
                        {
                            dropHour2.ClearSelection();
                            newListItem.Selected = true;
                        }
                        newListItem = dropMinute2.Items.FindByValue(pfind.VehicleUsage.EndTime.Minute.ToString());
                        if (newListItem != null)
                        {
                            dropMinute2.ClearSelection();
                            newListItem.Selected = true;
                        }
                    }
                    else
                    {
                        btnDelete.Visible = false;
                    }

                    txtResponsiblePerson.Text = pfind.VehicleUsage.ResponsiblePerson;
                    txtDestination.Text = pfind.VehicleUsage.Destination;
                    txtMileage.Text = pfind.VehicleUsage.Mileage;
                    txtReason.Text = pfind.VehicleUsage.Reason;
                    txtRemark.Text = pfind.VehicleUsage.Remark;
                    // The creator caption shows the creator name, a space and the creation time.
                    lblCreator.Text = uiMsg.get(currentLanguage, "common.CRM.PreparedBy") + uiMsg.get(currentLanguage, "common.label.Colon");
                    lblCreatorValue.Text = pfind.VehicleUsage.Creator + " " + pfind.VehicleUsage.CreateTime.ToString();

                    // The last modifier appears only when ModifyTime differs from CreateTime.
                    if (pfind.VehicleUsage.CreateTime != pfind.VehicleUsage.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(currentLanguage, "common.label.LastModifier") + uiMsg.get(currentLanguage, "common.label.Colon");
                        lblModifierValue.Text = pfind.VehicleUsage.Modifier + " " + pfind.VehicleUsage.ModifyTime.ToString();
                    }
                }
                else
                {
                    // When the id matches no record, the title shows a red "data not present"
                    // message and Save is hidden.
                    lblVehicleUsageTitle.Text = uiMsg.get(currentLanguage, "common.message.DataNotPresent");
                    lblVehicleUsageTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                }


                ////////////////////////////////////// right management ////////////////////////////
                if (Session["AVRight2"] == null || Int32.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    // Edit mode checks its own Save bit, a different mask from the one used for
                    // new records.
                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }

                    // A third bit controls Delete. It can hide the button even when the end-time
                    // check above left it visible.
                    if ((Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }
            }
        }
    }

    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        // The delete bit is checked again on the server. Without it, the handler returns before
        // any lookup, removal or redirect.
        if (Session["AVRight2"] == null || (Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
        {
            return;
        }
        FenlaNor.Common.VehicleUsage postVehicleUsage = new FenlaNor.Common.VehicleUsage();
        postVehicleUsage.VehicleUsageID = hidVehicleUsageID.Value;
        ProcessVehicleUsageFind pfind = new ProcessVehicleUsageFind();
        pfind.VehicleUsage = postVehicleUsage;
        pfind.Invoke();
        // The record is read again, and removal happens only if it still exists and has an end
        // time. This is the same rule that decides whether Delete was shown.
        if (pfind.IsFound && pfind.VehicleUsage.EndTime != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
        {
            postVehicleUsage = new FenlaNor.Common.VehicleUsage();
            postVehicleUsage.VehicleUsageID = hidVehicleUsageID.Value;
            ProcessVehicleUsageRemove pRemove = new ProcessVehicleUsageRemove();
            pRemove.VehicleUsage = postVehicleUsage;
            pRemove.Invoke();
        }

        // The parent frame is sent back to VehicleApplication.aspx whether or not a record was
        // removed.
        Response.Write("<script language='javascript'>parent.location.href='VehicleApplication.aspx'</script>");
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers the isVehicleFind custom validator and the other validators on the page.
        // If any fails, nothing is saved and no redirect is written.
        if (IsValid)
        {
            FenlaNor.Common.VehicleUsage postVehicleUsage = new FenlaNor.Common.VehicleUsage();
            if (string.IsNullOrEmpty(hidVehicleUsageID.Value))
            {
                // A new record gets a fresh GUID string as its id.
                postVehicleUsage.VehicleUsageID = Guid.NewGuid().ToString();
            }
            else
            {
                // Updating an existing record needs the edit bit. Without it, the handler returns
                // without saving or redirecting.
                if (Session["AVRight2"] == null || (Int32.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    return;
                }
                postVehicleUsage.VehicleUsageID = hidVehicleUsageID.Value;
            }

            postVehicleUsage.VehicleID = dropVehicle.SelectedValue;

            // The date comes from the text box and the time from the drop-downs, with seconds set
            // to zero. For example, a start text of some day D with hour 9 and minute 30 gives D
            // at 09:30:00.
            int i_year = DateTime.Parse(txtStartTime.Text).Year;
            int i_month = DateTime.Parse(txtStartTime.Text).Month;
            int i_day = DateTime.Parse(txtStartTime.Text).Day;
            DateTime i_start = new DateTime(i_year, i_month, i_day, int.Parse(dropHour.SelectedValue.ToString()), int.Parse(dropMinute.SelectedValue.ToString()), 0);
            postVehicleUsage.StartTime = i_start;

            if (string.IsNullOrEmpty(txtEndTime.Text))
            {
                // A blank end date is stored as the SqlDateTime.Null conversion, the same value
                // Page_Load and btnDeleteTrue_Click compare against.
                postVehicleUsage.EndTime = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                i_year = DateTime.Parse(txtEndTime.Text).Year;
                i_month = DateTime.Parse(txtEndTime.Text).Month;
                i_day = DateTime.Parse(txtEndTime.Text).Day;
                DateTime i_end = new DateTime(i_year, i_month, i_day, int.Parse(dropHour2.SelectedValue.ToString()), int.Parse(dropMinute2.SelectedValue.ToString()), 0);
                postVehicleUsage.EndTime = i_end;
            }

            postVehicleUsage.ResponsiblePerson = txtResponsiblePerson.Text;
            postVehicleUsage.Destination = txtDestination.Text;
            postVehicleUsage.Mileage = txtMileage.Text;
            postVehicleUsage.Reason = txtReason.Text;
            postVehicleUsage.Remark = txtRemark.Text;
            // Creator, modifier and both timestamps are set on every save, to the current user and
            // one shared DateTime.Now.
            postVehicleUsage.Creator = Session["oaUserID"].ToString();
            postVehicleUsage.CreateTime = DateTime.Now;
            postVehicleUsage.Modifier = Session["oaUserID"].ToString();
            postVehicleUsage.ModifyTime = postVehicleUsage.CreateTime;

            ProcessVehicleUsageModify pModify = new ProcessVehicleUsageModify();
            pModify.VehicleUsage = postVehicleUsage;
            // BeingUsed is true exactly when no end date was entered, so an open usage is reported
            // to the modify process.
            pModify.BeingUsed = string.IsNullOrEmpty(txtEndTime.Text) ? true : false;
            pModify.Invoke();

            Response.Write("<script language='javascript'>parent.location.href='VehicleApplication.aspx'</script>");
        }
    }

    /// <summary>
    /// This server-side validation passes only when a vehicle with a non-empty value is selected.
    /// The blank first item added in Page_Load fails it.
    /// </summary>
    protected void isVehicleFind(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(dropVehicle.SelectedValue))
        {
            e.IsValid = false;
        }
        else
        {
            e.IsValid = true;
        }
    }
}
