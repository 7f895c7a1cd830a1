/*
 * Code-behind for a page that creates or edits one vehicle record, chosen by the id query string.
 * On first load it fills every caption from UIMessageManager in the session's language and fills
 * three drop-downs. When an id is given, it also loads the vehicle and counts its maintenance and
 * usage records. It then hides Save and Delete according to bit flags in Session["AVRight2"]. Save
 * rebuilds a Vehicle from the form and passes it to ProcessVehicleModify, Delete removes by the ID
 * held in hidVehicleID, and both then send the parent window back to VehicleManagement.aspx.
 * hidVehicleID is the state the handlers share: empty means a new record, filled means an existing
 * one.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class VehicleEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only when IsPostBack is false; on postbacks the controls keep their text,
    /// selections and visibility from view state and the posted form, and the button handlers below
    /// read those values.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //獲取当前电脑的语言种类
            int curLang = 0;
            try
            {
                // short.Parse fails for a missing session entry (ToString on null), for
                // non-numeric text and for values outside the short range, and every one of those
                // cases lands in the catch.
                curLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                // Fallback language code used whenever the session value cannot be read; a value
                // that does parse is used as is, with no range check.
                curLang = 3;
            }
            UIMessageManager m = UIMessageManager.getInstance();
            // These hidden fields carry localized delete-confirmation text into the rendered page;
            // the shown server code never reads them back.
            hidTitle.Value = m.get(curLang, "common.label.DeleteConfirmation");
            hidMessage.Value = m.get(curLang, "common.message.DeleteWarning");
            hidYes.Value = m.get(curLang, "common.button.OK");
            hidNo.Value = m.get(curLang, "common.button.Cancel");
            lblVehicleCode.Text = m.get(curLang, "common.administrative.VehicleCode") + m.get(curLang, "common.label.Colon");
            lblPlateNumber.Text = m.get(curLang, "common.administrative.PlateNumber") + m.get(curLang, "common.label.Colon");
            lblVehicleType.Text = m.get(curLang, "common.administrative.VehicleType") + m.get(curLang, "common.label.Colon");
            lblResponsiblePerson.Text = m.get(curLang, "common.affair.Responsible") + m.get(curLang, "common.label.Colon");
            lblPurchaseDate.Text = m.get(curLang, "common.administrative.PurchaseDate") + m.get(curLang, "common.label.Colon");
            lblPurchasePrice.Text = m.get(curLang, "common.administrative.PurchasePrice") + m.get(curLang, "common.label.Colon");
            lblFactoryDate.Text = m.get(curLang, "common.administrative.FactoryDate") + m.get(curLang, "common.label.Colon");
            lblInitialMileage.Text = m.get(curLang, "common.administrative.InitialMileage") + m.get(curLang, "common.label.Colon");
            lblVehicleChassisNo.Text = m.get(curLang, "common.administrative.VehicleChassisNo") + m.get(curLang, "common.label.Colon");
            lblEngineNo.Text = m.get(curLang, "common.administrative.EngineNo") + m.get(curLang, "common.label.Colon");
            lblVehicleModel.Text = m.get(curLang, "common.administrative.VehicleModel") + m.get(curLang, "common.label.Colon");
            lblVehicleColor.Text = m.get(curLang, "common.administrative.VehicleColor") + m.get(curLang, "common.label.Colon");
            lblEngineDisplacement.Text = m.get(curLang, "common.administrative.EngineDisplacement") + m.get(curLang, "common.label.Colon");
            lblFuelConsumption.Text = m.get(curLang, "common.administrative.FuelConsumption") + m.get(curLang, "common.label.Colon");
            lblPayload.Text = m.get(curLang, "common.administrative.Payload") + m.get(curLang, "common.label.Colon");
            lblSeatingCapacity.Text = m.get(curLang, "common.administrative.SeatingCapacity") + m.get(curLang, "common.label.Colon");
            lblVehicleStatus.Text = m.get(curLang, "common.administrative.VehicleStatus") + m.get(curLang, "common.label.Colon");
            lblMaintenanceMileage.Text = m.get(curLang, "common.administrative.MaintenanceMileage") + m.get(curLang, "common.label.Colon");
            lblScrappedStatus.Text = m.get(curLang, "common.administrative.AreScrapped") + m.get(curLang, "common.label.Colon");
            lblScrappedDate.Text = m.get(curLang, "common.administrative.ScrappedDate") + m.get(curLang, "common.label.Colon");
            lblRemark.Text = m.get(curLang, "common.administration.Remark") + m.get(curLang, "common.label.Colon");
            btnSave.Text = m.get(curLang, "common.button.Save");
            // btnDelete is set through Value, so it is an HTML input control rather than a
            // WebControl; the server-side delete runs in btnDeleteTrue_Click, not from this
            // button.
            btnDelete.Value = m.get(curLang, "common.button.Delete");
            // display:none keeps btnDeleteTrue rendered so it can still post back while unseen,
            // whereas Visible=false would leave it out of the output entirely.
            btnDeleteTrue.Attributes.Add("style", "display:none");
            rdoYes.Text = m.get(curLang, "common.label.Yes");
            rdoNo.Text = m.get(curLang, "common.label.No");
            valrVehicleCode.ErrorMessage = m.get(curLang, "common.message.VehicleCodeNeed");
            valrPlateNumber.ErrorMessage = m.get(curLang, "common.message.PlateNumberNeed");
            //为控件添加属性
            txtPurchaseDate.Attributes.Add("readonly", "true");
            CalendarExtenderPurchaseDate.Format = "yyyy/MM/dd";     //设置掩码
            txtFactoryDate.Attributes.Add("readonly", "true");
            CalendarExtenderFactoryDate.Format = "yyyy/MM/dd";      //设置掩码
            txtScrappedDate.Attributes.Add("readonly", "true");
            CalendarExtenderScrappedDate.Format = "yyyy/MM/dd";     //设置掩码
            lblUsageCount.Text = m.get(curLang, "common.workflow.UsageCount") + m.get(curLang, "common.label.Colon");
            lblMaintenanceCount.Text = m.get(curLang, "common.label.MaintenanceCount") + m.get(curLang, "common.label.Colon");
            //初始化下拉列表
            Functions.DropControlInitWithID(dropVehicleType, 25, curLang);
            Functions.DropControlInitWithID(dropVehicleModel, 26, curLang);
            Functions.DropControlInitWithID(dropVehicleColor, 27, curLang);

            //判断如果ID为空则新建,不为空则为修改
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblVehicleEditTitle.Text = m.get(curLang, "common.administrative.NewVehicleInfo");
                btnDelete.Visible = false;
                // With no AVRight2 entry, or a value of zero, both buttons are hidden; a
                // non-numeric value would make int.Parse throw here.
                if ((Session["AVRight2"] == null) || (int.Parse(Session["AVRight2"].ToString()) == 0))
                {//没有权限
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                }
                else
                {
                    // Save stays visible for a new record only if the single set bit of this mask
                    // is also set in AVRight2; an AND result of zero means that bit is missing.
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                    {//没有添加权限
                        btnSave.Visible = false;
                    }
                }
            }
            else
            {
                // Only VehicleID is set. Invoke looks the record up by it, and on success the
                // loaded fields are read back from processVehicleFind.Vehicle.
                Vehicle vehicle = new Vehicle();
                vehicle.VehicleID = Request.QueryString["id"];
                ProcessVehicleFind processVehicleFind = new ProcessVehicleFind();
                processVehicleFind.Vehicle = vehicle;
                processVehicleFind.Invoke();
                if (processVehicleFind.IsFound)
                {
                    lblVehicleEditTitle.Text = m.get(curLang, "common.administrative.EditVehicleInfo");
                    hidVehicleID.Value = Request.QueryString["id"];
                    txtVehicleCode.Text = processVehicleFind.Vehicle.VehicleCode;
                    txtPlateNumber.Text = processVehicleFind.Vehicle.PlateNumber;
                    // If the stored type is not among the list values, li is null and the default
                    // selection stays. ClearSelection comes first because a DropDownList with two
                    // selected items throws when it renders.
                    ListItem li = dropVehicleType.Items.FindByValue(processVehicleFind.Vehicle.VehicleType);
                    if (li != null)
                    {
                        dropVehicleType.ClearSelection();
                        li.Selected = true;
                    }
                    txtResponsiblePerson.Text = processVehicleFind.Vehicle.ResponsiblePerson;
                    // The date text stays empty when the stored value equals the same
                    // SqlDateTime.Null cast that btnSave_Click writes for an empty box, so an
                    // empty date survives a round trip as empty.
                    if (processVehicleFind.Vehicle.PurchaseDate != (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                    {
                        txtPurchaseDate.Text = processVehicleFind.Vehicle.PurchaseDate.ToString("yyyy/MM/dd");
                    }
                    txtPurchasePrice.Text = processVehicleFind.Vehicle.PurchasePrice;
                    if (processVehicleFind.Vehicle.FactoryDate != (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                    {
                        txtFactoryDate.Text = processVehicleFind.Vehicle.FactoryDate.ToString("yyyy/MM/dd");
                    }
                    txtInitialMileage.Text = processVehicleFind.Vehicle.InitialMileage;
                    txtVehicleChassisNo.Text = processVehicleFind.Vehicle.VehicleChassisNo;
                    txtEngineNo.Text = processVehicleFind.Vehicle.EngineNo;
                    li = dropVehicleModel.Items.FindByValue(processVehicleFind.Vehicle.VehicleModel);
                    if (li != null)
                    {
                        dropVehicleModel.ClearSelection();
                        li.Selected = true;
                    }
                    li = dropVehicleColor.Items.FindByValue(processVehicleFind.Vehicle.VehicleColor);
                    if (li != null)
                    {
                        dropVehicleColor.ClearSelection();
                        li.Selected = true;
                    }
                    txtEngineDisplacement.Text = processVehicleFind.Vehicle.EngineDisplacement;
                    txtFuelConsumption.Text = processVehicleFind.Vehicle.FuelConsumption;
                    txtPayload.Text = processVehicleFind.Vehicle.Payload;
                    txtSeatingCapacity.Text = processVehicleFind.Vehicle.SeatingCapacity;
                    // Status is shown as a label, not an editable field. Only the three known
                    // constants get text; any other value leaves the label as the markup sets it.
                    if (processVehicleFind.Vehicle.VehicleStatus == Constants.VEHICLESTATUS_NORMAL)
                    {
                        lblVehicleStatusValue.Text = m.get(curLang, "common.label.Normal");
                    }
                    else if (processVehicleFind.Vehicle.VehicleStatus == Constants.VEHICLESTATUS_OUT)
                    {
                        lblVehicleStatusValue.Text = m.get(curLang, "common.administrative.Out");
                    }
                    else if (processVehicleFind.Vehicle.VehicleStatus == Constants.VEHICLESTATUS_MAINTAIN)
                    {
                        lblVehicleStatusValue.Text = m.get(curLang, "common.administrative.Maintenance");
                    }
                    txtMaintenanceMileage.Text = processVehicleFind.Vehicle.MaintenanceMileage;
                    // Only Yes is ever checked here; rdoNo is left as the markup sets it.
                    if (processVehicleFind.Vehicle.ScrappedStatus)
                    {
                        rdoYes.Checked = true;
                    }
                    if (processVehicleFind.Vehicle.ScrappedDate != (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                    {
                        txtScrappedDate.Text = processVehicleFind.Vehicle.ScrappedDate.ToString("yyyy/MM/dd");
                    }
                    txtRemark.Text = processVehicleFind.Vehicle.Remark;
                    lblCreator.Text = m.get(curLang, "common.workflow.Creator") + m.get(curLang, "common.label.Colon");
                    lblCreatorValue.Text = processVehicleFind.Vehicle.Creator + " " + processVehicleFind.Vehicle.CreateTime.ToString();
                    // The modifier line appears only when ModifyTime differs from CreateTime.
                    // btnSave_Click fills both from one DateTime.Now, so they match for a record
                    // last saved through this page.
                    if (processVehicleFind.Vehicle.CreateTime != processVehicleFind.Vehicle.ModifyTime)
                    {
                        lblModifier.Text = m.get(curLang, "common.label.LastModifier") + m.get(curLang, "common.label.Colon");
                        lblModifierValue.Text = processVehicleFind.Vehicle.Modifier + " " + processVehicleFind.Vehicle.ModifyTime.ToString();

                    }
                    // Each lookup gets its own Vehicle carrying only the ID, so no process object
                    // shares the loaded record.
                    Vehicle vehicle1 = new Vehicle();
                    vehicle1.VehicleID = Request.QueryString["id"];
                    FenlaNor.BusinessLogic.ProcessVehicleMaintenancesFindbyVID procesVehicleMaintenances = new FenlaNor.BusinessLogic.ProcessVehicleMaintenancesFindbyVID();
                    procesVehicleMaintenances.Vehicle = vehicle1;
                    procesVehicleMaintenances.Invoke();
                    if (procesVehicleMaintenances.IsFound)
                    {
                        // The count is the row count of the first result table. Any maintenance
                        // record also hides Delete, so a vehicle with history cannot be removed
                        // here; for example, 3 rows show "3" and the button disappears.
                        lblMaintenanceCountValue.Text = procesVehicleMaintenances.ResultSet.Tables[0].Rows.Count.ToString();
                        btnDelete.Visible = false;
                    }
                    else
                    {
                        lblMaintenanceCountValue.Text = "0";
                    }
                    Vehicle vehicle2 = new Vehicle();
                    vehicle2.VehicleID = Request.QueryString["id"];
                    FenlaNor.BusinessLogic.ProcessVehicleUsagesFindbyVID procesVehicleUsages = new FenlaNor.BusinessLogic.ProcessVehicleUsagesFindbyVID();
                    procesVehicleUsages.Vehicle = vehicle2;
                    procesVehicleUsages.Invoke();
                    // This check is independent of the maintenance check, so usage records alone
                    // are enough to block Delete.
                    if (procesVehicleUsages.IsFound)
                    {
                        lblUsageCountValue.Text = procesVehicleUsages.ResultSet.Tables[0].Rows.Count.ToString();
                        btnDelete.Visible = false;
                    }
                    else
                    {
                        lblUsageCountValue.Text = "0";
                    }
                  
                }
                else
                {
                    // When the record is missing, the title shows an error in red and both buttons
                    // are hidden. hidVehicleID stays empty, so no save or delete can target the
                    // requested ID.
                    lblVehicleEditTitle.Text = m.get(curLang, "common.message.DataNotPresent");//数据库缺此数据
                    lblVehicleEditTitle.ForeColor = System.Drawing.Color.Red;
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
                // This runs after both the found and not-found branches and only ever sets Visible
                // to false. It narrows what earlier steps allowed and never re-shows a button
                // hidden because of history.
                if ((Session["AVRight2"] == null) || (int.Parse(Session["AVRight2"].ToString()) == 0))
                {//没有权限
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                }
                else
                {
                    // This is the same mask that btnSave_Click checks again on the server before
                    // saving an existing record.
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                    {//没有修改权限
                        btnSave.Visible = false;
                    }
                    // A separate bit controls Delete, so a user may be allowed to save but not
                    // delete, or the reverse.
                    if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                    {//没有删除权限
                        btnDelete.Visible = false;
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// 删除车辆
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        // Relies on the btnDelete.Visible value set during the first load being kept in view state
        // across the postback. A delete posted while the button was hidden (no rights, existing
        // history, new record, missing data) therefore does nothing.
        if (!btnDelete.Visible)
        {
            return;
        }
        Vehicle vehicle = new Vehicle();
        // The ID comes from the hidden field, which is filled only when an existing record was
        // loaded.
        vehicle.VehicleID = hidVehicleID.Value;
        ProcessVehicleRemove processVehicleRemove = new ProcessVehicleRemove();
        processVehicleRemove.Vehicle = vehicle;
        processVehicleRemove.Invoke();
        // The script written into the response sends the parent window back to the list. It is
        // written whatever Invoke did, since no result is checked.
        Response.Write("<script language='javascript'>parent.location.href='VehicleManagement.aspx'</script>");
    }

    /// <summary>
    /// 保存
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page validators, such as the required checks on code and plate.
        // When it is false, nothing is saved and the page redisplays with their messages.
        if (IsValid)
        {
            Vehicle vehicle = new Vehicle();
            // An empty hidVehicleID means a new record, keyed by a fresh GUID string.
            if (string.IsNullOrEmpty(hidVehicleID.Value))
            {
                vehicle.VehicleID = System.Guid.NewGuid().ToString();
            }
            else
            {
                // For an existing record the edit bit is checked again on the server, because
                // hiding Save alone does not stop a posted click. Missing rights make the handler
                // return silently, with no redirect.
                if ((Session["AVRight2"] == null) || ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0))
                {
                    return;
                }
                vehicle.VehicleID = hidVehicleID.Value;
            }
            vehicle.VehicleCode = txtVehicleCode.Text;
            vehicle.PlateNumber = txtPlateNumber.Text;
            vehicle.VehicleType = dropVehicleType.SelectedValue;
            vehicle.ResponsiblePerson = txtResponsiblePerson.Text;
            // An empty box maps to the SqlDateTime.Null sentinel that Page_Load tests for.
            // Non-empty text, expected as yyyy/MM/dd from the calendar, is read by DateTime.Parse
            // under the current culture.
            if (string.IsNullOrEmpty(txtPurchaseDate.Text)) //空則為null
            {
                vehicle.PurchaseDate = (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                vehicle.PurchaseDate = System.DateTime.Parse(txtPurchaseDate.Text);
            }
            vehicle.PurchasePrice = txtPurchasePrice.Text;
            if (string.IsNullOrEmpty(txtFactoryDate.Text)) //空則為null
            {
                vehicle.FactoryDate = (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                vehicle.FactoryDate = System.DateTime.Parse(txtFactoryDate.Text);
            }
            vehicle.InitialMileage = txtInitialMileage.Text;
            vehicle.VehicleChassisNo = txtVehicleChassisNo.Text;
            vehicle.EngineNo = txtEngineNo.Text;
            vehicle.VehicleModel = dropVehicleModel.SelectedValue;
            vehicle.VehicleColor = dropVehicleColor.SelectedValue;
            vehicle.EngineDisplacement = txtEngineDisplacement.Text;
            vehicle.FuelConsumption = txtFuelConsumption.Text;
            vehicle.Payload = txtPayload.Text;
            vehicle.SeatingCapacity = txtSeatingCapacity.Text;
            // Status is not on the form, so a new vehicle starts as NORMAL. An existing one
            // re-reads its stored status so that saving does not reset an out or maintenance
            // state. If the record has vanished, the status stays NORMAL.
            vehicle.VehicleStatus = Constants.VEHICLESTATUS_NORMAL;
            if (!string.IsNullOrEmpty(hidVehicleID.Value))
            {
                Vehicle oldVehicle = new Vehicle();
                oldVehicle.VehicleID = hidVehicleID.Value;
                ProcessVehicleFind processVehicleFind = new ProcessVehicleFind();
                processVehicleFind.Vehicle = oldVehicle;
                processVehicleFind.Invoke();
                if (processVehicleFind.IsFound)
                {
                    vehicle.VehicleStatus = processVehicleFind.Vehicle.VehicleStatus;
                }
            }
            vehicle.MaintenanceMileage = txtMaintenanceMileage.Text;
            // Only a checked Yes saves true; any other radio state saves false.
            vehicle.ScrappedStatus = rdoYes.Checked;
            if (string.IsNullOrEmpty(txtScrappedDate.Text)) //空則為null
            {
                vehicle.ScrappedDate = (System.DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                vehicle.ScrappedDate = System.DateTime.Parse(txtScrappedDate.Text);
            }
            vehicle.Remark = txtRemark.Text;
            // Creator and CreateTime are set on every save, not only on creation, and Modifier and
            // ModifyTime get the same user and the same instant.
            vehicle.Creator = Session["oaUserID"].ToString();
            vehicle.CreateTime = System.DateTime.Now;
            vehicle.Modifier = Session["oaUserID"].ToString();
            vehicle.ModifyTime = vehicle.CreateTime;
            // The same ProcessVehicleModify call receives both a newly generated GUID and an
            // existing ID.
            ProcessVehicleModify processVehicleModify = new ProcessVehicleModify();
            processVehicleModify.Vehicle = vehicle;
            processVehicleModify.Invoke();
            // The parent window is redirected only after a valid, permitted save has been handed
            // to Invoke.
            Response.Write("<script language='javascript'>parent.location.href='VehicleManagement.aspx'</script>");
        }
    }
}
