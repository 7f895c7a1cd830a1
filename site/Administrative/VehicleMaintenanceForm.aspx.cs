/*
 * Shows a form for creating or editing one vehicle maintenance record, and saves or deletes it on
 * postback. On the first request Page_Load localizes the labels and fills the hour, minute,
 * vehicle and maintenance-type lists. When the query string carries an id, it also loads that
 * record into the fields and keeps the id in hidVehicleMaintenanceID. btnSave_Click reads the
 * fields back, treats an empty hidden ID as a new record and passes the record to
 * ProcessVehicleMaintenanceModify. btnDeleteTrue_Click removes a record through
 * ProcessVehicleMaintenanceRemove. Button visibility and both handlers depend on bits of the
 * AVRight2 session value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlTypes;

public partial class Administrative_VehicleMaintenanceForm : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Language
            int lang;
            try
            {
                // A missing or non-numeric session language falls back to tChinese.
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)LanguageType.tChinese;
            }

            //UI
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The delete-confirmation texts are put in hidden fields, which carry them to the
            // browser with the page.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            lblVehicle.Text = uiMsg.get(lang, "common.administrative.Vehicle") + uiMsg.get(lang, "common.label.Colon");
            lblStartTime.Text = uiMsg.get(lang, "common.label.StartTime") + uiMsg.get(lang, "common.label.Colon");
            lblEndTime.Text = uiMsg.get(lang, "common.label.EndTime") + uiMsg.get(lang, "common.label.Colon");
            lblMaintenanceType.Text = uiMsg.get(lang, "common.administrative.MaintenanceType") + uiMsg.get(lang, "common.label.Colon");
            lblReason.Text = uiMsg.get(lang, "common.administrative.MaintenanceReasons") + uiMsg.get(lang, "common.label.Colon");
            lblResponsiblePerson.Text = uiMsg.get(lang, "common.affair.Responsible") + uiMsg.get(lang, "common.label.Colon");
            lblCost.Text = uiMsg.get(lang, "common.administrative.Cost") + uiMsg.get(lang, "common.label.Colon");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");

            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");
            // The delete button with a server handler stays in the page but is not displayed;
            // btnDeleteTrue_Click does the deletion, while the visible btnDelete is set through
            // Value and has no handler in this class.
            btnDeleteTrue.Attributes.Add("style", "display:none");

            lblHour.Text = uiMsg.get(lang, "common.label.Hour");
            lblMinute.Text = uiMsg.get(lang, "common.label.Minute");
            // The date boxes are read-only in the browser, so dates come in through the calendar
            // extenders; their yyyy/MM/dd format matches the text written here and the parsing in
            // btnSave_Click.
            txtStartTime.Attributes.Add("readonly", "true");
            // A new record starts today; the end date starts empty, which btnSave_Click treats as
            // still under maintenance.
            txtStartTime.Text = System.DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";

            lblHour2.Text = lblHour.Text;
            lblMinute2.Text = lblMinute.Text;
            txtEndTime.Attributes.Add("readonly", "true");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            valxVehicle.ErrorMessage = uiMsg.get(lang, "common.message.VehicleNeed");
            valeReason.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");
            valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");

            //init DropDownList
            for (int i = 0; i < 24; i++)
            {
                // Each list gets its own ListItem, because one item added to both lists would
                // share its Selected flag between them.
                ListItem item = new ListItem(i.ToString(), i.ToString());
                // Hours default to 9 for both the start and the end.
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
            for (int i = 0; i < 60; i++)
            {
                ListItem item = new ListItem(i.ToString(), i.ToString());
                if (i == 0)
                {
                    item.Selected = true;
                }
                dropMinute.Items.Add(item);

                ListItem item2 = new ListItem(i.ToString(), i.ToString());
                // End minutes default to 59 and start minutes to 0, so untouched times read 9:00
                // to 9:59.
                if (i == 59)
                {
                    item2.Selected = true;
                }
                dropMinute2.Items.Add(item2);
            }

            Vehicle newvehicle = new Vehicle();
            newvehicle.VehicleStatus = (int)VehicleStatus.Valid;
            newvehicle.VehicleCode = "";
            ProcessVehiclesFind processVehiclesFind = new ProcessVehiclesFind();
            processVehiclesFind.Vehicle = newvehicle;
            processVehiclesFind.Invoke();
            // The blank first entry has an empty value, which isVehicleFind rejects, so a vehicle
            // must be chosen before saving.
            dropVehicle.Items.Add(new ListItem("", ""));
            if (processVehiclesFind.IsFound)
            {
                DataSet vehiclelist = processVehiclesFind.ResultSet;
                foreach (DataRow row in vehiclelist.Tables[0].Rows)
                {
                    // The text combines vehicle code and plate number; the value is the VehicleID
                    // that btnSave_Click stores.
                    dropVehicle.Items.Add(new ListItem(row["VehicleCode"].ToString() + " " + row["PlateNumber"].ToString(), row["VehicleID"].ToString()));
                }
            }

            Functions.DropControlInitWithID(dropMaintenanceType, 28, lang);

            //Render page
            if(string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //Add new one
                lblVehicleMaintenanceFormTitle.Text = uiMsg.get(lang, "common.administrative.NewMaintenanceRecord");
                btnDelete.Visible = false;
                // For a new record, Save stays visible only when AVRight2 is nonzero and has bit
                // 24 (value 16777216) set.
                if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                     if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                     {
                         btnSave.Visible = false;
                     }
                }
            }
            else
            {
                //Edit
                lblVehicleMaintenanceFormTitle.Text = uiMsg.get(lang, "common.administrative.EditMaintenanceRecord");
                // The hidden field carries the ID across postbacks, so btnSave_Click and
                // btnDeleteTrue_Click know which record they act on.
                hidVehicleMaintenanceID.Value = Request.QueryString["id"];

                VehicleMaintenance newVehicleMaintenance = new VehicleMaintenance();
                newVehicleMaintenance.VehicleMaintenanceID = hidVehicleMaintenanceID.Value;

                ProcessVehicleMaintenanceFind processVehicleMaintenanceFind = new ProcessVehicleMaintenanceFind();
                processVehicleMaintenanceFind.VehicleMaintenance = newVehicleMaintenance;
                processVehicleMaintenanceFind.Invoke();
                if (processVehicleMaintenanceFind.IsFound)
                {
                    ListItem item;
                    item = new ListItem(processVehicleMaintenanceFind.VehicleCode + " " + processVehicleMaintenanceFind.PlateNumber, processVehicleMaintenanceFind.VehicleMaintenance.VehicleID);
                    // The vehicle list is cut down to the record's own vehicle, so an edit cannot
                    // move the record to another vehicle.
                    dropVehicle.Items.Clear();
                    dropVehicle.Items.Add(item);

                    txtStartTime.Text = processVehicleMaintenanceFind.VehicleMaintenance.StartTime.ToString("yyyy/MM/dd");

                    // FindByValue returns null when the stored hour has no entry, and then the
                    // default stays. ClearSelection must come first because a DropDownList allows
                    // only one selected item and the default 9 is already selected.
                    item = dropHour.Items.FindByValue(processVehicleMaintenanceFind.VehicleMaintenance.StartTime.Hour.ToString());
                    if (item != null) 
                    {
                        dropHour.ClearSelection();
                        item.Selected = true;
                    }
                    item = dropMinute.Items.FindByValue(processVehicleMaintenanceFind.VehicleMaintenance.StartTime.Minute.ToString());
                    if (item != null)
                    {
                        dropMinute.ClearSelection();
                        item.Selected = true;
                    }

                    // Whether the end-time fields are filled depends on this comparison with
                    // SqlDateTime.Null; in the else branch Delete is hidden.
                    if (processVehicleMaintenanceFind.VehicleMaintenance.EndTime != (DateTime)SqlDateTime.Null)
                    {
                        txtEndTime.Text = processVehicleMaintenanceFind.VehicleMaintenance.EndTime.ToString("yyyy/MM/dd");

                        item = dropHour2.Items.FindByValue(processVehicleMaintenanceFind.VehicleMaintenance.EndTime.Hour.ToString());
                        if (item != null)
                        {
                            dropHour2.ClearSelection();
                            item.Selected = true;
                        }
                        item = dropMinute2.Items.FindByValue(processVehicleMaintenanceFind.VehicleMaintenance.EndTime.Minute.ToString());
                        if (item != null)
                        {
                            dropMinute2.ClearSelection();
                            item.Selected = true;
                        }
                    }
                    else
                    {
                        btnDelete.Visible = false;
                    }

                    item = dropMaintenanceType.Items.FindByValue(processVehicleMaintenanceFind.VehicleMaintenance.MaintenanceType);
                    if (item != null)
                    {
                        dropMaintenanceType.ClearSelection();
                        item.Selected = true;
                    }

                    txtReason.Text = processVehicleMaintenanceFind.VehicleMaintenance.Reason;
                    txtResponsiblePerson.Text = processVehicleMaintenanceFind.VehicleMaintenance.ResponsiblePerson;
                    txtCost.Text = processVehicleMaintenanceFind.VehicleMaintenance.Cost;
                    txtRemark.Text = processVehicleMaintenanceFind.VehicleMaintenance.Remark;

                    lblCreator.Text = uiMsg.get(lang, "common.CRM.PreparedBy") + uiMsg.get(lang, "common.label.Colon");
                    lblCreatorValue.Text = processVehicleMaintenanceFind.VehicleMaintenance.Creator + " " + processVehicleMaintenanceFind.VehicleMaintenance.CreateTime.ToString();
                    // The last-modifier line appears only when the stored modify time differs from
                    // the create time.
                    if (processVehicleMaintenanceFind.VehicleMaintenance.CreateTime != processVehicleMaintenanceFind.VehicleMaintenance.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier") + uiMsg.get(lang, "common.label.Colon");
                        lblModifierValue.Text = processVehicleMaintenanceFind.VehicleMaintenance.Modifier + " " + processVehicleMaintenanceFind.VehicleMaintenance.ModifyTime.ToString();
                    }
                }
                else
                {
                    // An unknown ID turns the title into a red not-found message and hides Save.
                    lblVehicleMaintenanceFormTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
                    lblVehicleMaintenanceFormTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                }

                //check rights
                if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0) 
                {
                    // A missing or zero AVRight2 hides both buttons, whether or not the record was
                    // found.
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                }
                else
                {
                    // Rights are applied after loading and can only hide buttons: bit 22 (value
                    // 4194304) keeps Save and bit 21 (value 2097152) keeps Delete.
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                    {
                        btnDelete.Visible = false;
                    }
                }

            }
        }
    }
    /// <summary>
    /// Deletes the record named in hidVehicleMaintenanceID. Without bit 21 of AVRight2 it returns
    /// with no redirect. Otherwise it re-reads the record and removes it only under the end-time
    /// condition below, then sends the parent window to VehicleMaintenance.aspx whether or not
    /// anything was removed.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        if (Session["AVRight2"] == null || (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
        {
            return;
        }
        VehicleMaintenance vehicleMaintenance = new VehicleMaintenance();
        vehicleMaintenance.VehicleMaintenanceID = hidVehicleMaintenanceID.Value;
        ProcessVehicleMaintenanceFind processVehicleMaintenanceFind = new ProcessVehicleMaintenanceFind();
        processVehicleMaintenanceFind.VehicleMaintenance = vehicleMaintenance;
        processVehicleMaintenanceFind.Invoke();
        if (processVehicleMaintenanceFind.IsFound)
        {
            //已经终止的才能删除，否则请先终止
            if (processVehicleMaintenanceFind.VehicleMaintenance.EndTime != (DateTime)SqlDateTime.Null)
            {
                vehicleMaintenance = new VehicleMaintenance();
                vehicleMaintenance.VehicleMaintenanceID = hidVehicleMaintenanceID.Value;
                
                ProcessVehicleMaintenanceRemove processVehicleMaintenanceRemove = new ProcessVehicleMaintenanceRemove();
                processVehicleMaintenanceRemove.VehicleMaintenance = vehicleMaintenance;
                processVehicleMaintenanceRemove.Invoke();
            }
        }
        Response.Write("<script language='javascript'>parent.location.href='VehicleMaintenance.aspx'</script>");
    }
    /// <summary>
    /// Builds a VehicleMaintenance from the form and hands it to ProcessVehicleMaintenanceModify
    /// for both new and existing records, then sends the parent window to VehicleMaintenance.aspx.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Page.IsValid covers the vehicle check and the validators whose messages Page_Load set;
        // when it is false nothing is saved and the page renders again.
        if (Page.IsValid)
        {
            VehicleMaintenance vehicleMaintenance = new VehicleMaintenance();
            //Check if ID existed
            if(string.IsNullOrEmpty(hidVehicleMaintenanceID.Value))
            {
                // An empty hidden ID means the form was opened without an id, so a fresh GUID
                // becomes the new record's key.
                vehicleMaintenance.VehicleMaintenanceID = System.Guid.NewGuid().ToString();
            }
            else
            {
                // Editing an existing record requires bit 22 of AVRight2; without it the handler
                // returns with no save and no redirect.
                if (Session["AVRight2"] == null || (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    return;
                }
                vehicleMaintenance.VehicleMaintenanceID = hidVehicleMaintenanceID.Value;
            }
            
            vehicleMaintenance.VehicleID = dropVehicle.SelectedValue;

            //Handle time format
            int inYear;
            int inMonth;
            int inDay;
            DateTime dtModifyTime;

            // Only the date part of the text box is used, while hour and minute come from the
            // dropdowns and seconds are 0; a start date with hour 9 and minute 0 becomes 09:00:00
            // that day.
            inYear = System.DateTime.Parse(txtStartTime.Text).Year;
            inMonth = System.DateTime.Parse(txtStartTime.Text).Month;
            inDay = System.DateTime.Parse(txtStartTime.Text).Day;
            dtModifyTime = new System.DateTime(inYear, inMonth, inDay, int.Parse(dropHour.SelectedValue.ToString()), int.Parse(dropMinute.SelectedValue.ToString()), 0);
            vehicleMaintenance.StartTime = dtModifyTime;

            if (string.IsNullOrEmpty(txtEndTime.Text))
            {
                vehicleMaintenance.EndTime = (DateTime)SqlDateTime.Null;
            }
            else
            {
                // The end time is built the same way from dropHour2 and dropMinute2.
                inYear = System.DateTime.Parse(txtEndTime.Text).Year;
                inMonth = System.DateTime.Parse(txtEndTime.Text).Month;
                inDay = System.DateTime.Parse(txtEndTime.Text).Day;
                dtModifyTime = new System.DateTime(inYear, inMonth, inDay, int.Parse(dropHour2.SelectedValue.ToString()), int.Parse(dropMinute2.SelectedValue.ToString()), 0);
                vehicleMaintenance.EndTime = dtModifyTime;
            }


            vehicleMaintenance.MaintenanceType = dropMaintenanceType.SelectedValue;
            vehicleMaintenance.Reason = txtReason.Text;
            vehicleMaintenance.ResponsiblePerson = txtResponsiblePerson.Text;
            vehicleMaintenance.Cost = txtCost.Text;
            vehicleMaintenance.Remark = txtRemark.Text;

            // Creator and modifier are both the session user, and both times are the same moment.
            vehicleMaintenance.Creator = Session["oaUserID"].ToString();
            vehicleMaintenance.CreateTime = System.DateTime.Now;
            vehicleMaintenance.Modifier = Session["oaUserID"].ToString();
            vehicleMaintenance.ModifyTime = vehicleMaintenance.CreateTime;

            ProcessVehicleMaintenanceModify processVehicleMaintenanceModify = new ProcessVehicleMaintenanceModify();
            processVehicleMaintenanceModify.VehicleMaintenance = vehicleMaintenance;
            // An empty end date marks the vehicle as still being maintained.
            processVehicleMaintenanceModify.BeingMaintained = string.IsNullOrEmpty(txtEndTime.Text)? true : false;
            processVehicleMaintenanceModify.Invoke();

            Response.Write("<script language='javascript'>parent.location.href='VehicleMaintenance.aspx'</script>");

        }
    }
    /// <summary>
    /// Server validation handler that fails when the selected vehicle value is empty, which is the
    /// case for the blank first entry.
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
