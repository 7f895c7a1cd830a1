/*
 * Runs a search page over vehicle maintenance records. On the first request it localizes the
 * labels, takes the grid's page size from the user's settings, fills a vehicle-status dropdown and
 * shows or hides tabs and controls by testing bits of the AVRight2 session value. btnOK_Click and
 * the paging handler each build a Vehicle filter from the status dropdown and keyword box, run the
 * maintenance find, rebuild the localized columns, bind the grid and fill the custom pager row.
 * The pager's go command turns a typed page number into a call to the same paging handler.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_VehicleMaintenance : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The setup runs once. Items.Add appends, so repeating it on a postback would add the
        // status entries again on top of those already present.
        if (!IsPostBack)
        {
            short lang;

            // A missing session entry, where ToString on null throws, or text that is not a 16-bit
            // number falls back to Simplified Chinese.
            try
            {
                lang = System.Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (short)OALanguage.SimplifiedChinese;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The user's settings are looked up by the session user ID, and their
            // RecordNumberPerPage becomes the grid's page size.
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();

            gridviewVehicleMaintenance.PageSize = processSettingFind.Setting.RecordNumberPerPage;

            lblVehicleApplication.Text = uiMsg.get(lang, "common.administrative.VehicleUsing");
            lblVehicleMaintenance.Text = uiMsg.get(lang, "common.administrative.VehicleMaintenance");
            lblVehicleManagement.Text = uiMsg.get(lang, "common.menu.VehicleManagement");
            tpMaintenanceRecordInfo.HeaderText = uiMsg.get(lang, "common.administrative.MaintenanceRecordInfo");
            tpMaintenanceRecordList.HeaderText = uiMsg.get(lang, "common.administrative.MaintenanceRecordList");
            tpNewMaintenanceRecord.HeaderText = uiMsg.get(lang, "common.administrative.NewMaintenanceRecord");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            lblVehicleStatus.Text = uiMsg.get(lang, "common.administrative.VehicleStatus") + uiMsg.get(lang, "common.label.Colon");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            // The blank entry's value is "0" rather than empty, so int.Parse in the search
            // handlers gets a number even when no status is chosen. The other entries carry the
            // integer values of the VehicleStatus members.
            this.dropVehicleStatus.Items.Add(new ListItem("", "0"));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Normal"),((int)VehicleStatus.Free).ToString()));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Out"), ((int)VehicleStatus.Out).ToString()));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Maintenance"), ((int)VehicleStatus.Maintenance).ToString()));
            lblKeywords.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            txtKeywords.ToolTip = uiMsg.get(lang, "common.administrative.VehicleCode") + "/" + uiMsg.get(lang, "common.administrative.PlateNumber") + "/" + uiMsg.get(lang, "common.affair.Responsible");
            // The no-data panel starts hidden, and only an empty find shows it.
            divNodata.Visible = false;

            //权限
            if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
            {
                //无权限时
                this.tag3.Visible = false;
                // A missing AVRight2 entry or a value of 0 hides tag3 and the new-record tab. The
                // null test comes first, so int.Parse never runs on a missing entry.
                this.tpNewMaintenanceRecord.Visible = false;
            }
            //查询，修改，增加，删除
            else
            {
                //修改，增加，删除
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000111100000000000000000", 2)) == 0)
                {
                    // This mask has four adjacent bits set, 1 << 20 down to 1 << 17. tag3 stays
                    // visible if any one of them is set in AVRight2 and is hidden only when all
                    // four are clear.
                    this.tag3.Visible = false;
                }
                //添加
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    // This single-bit mask equals 1 << 24. When that bit is clear, the new-record
                    // tab is hidden.
                    this.tpNewMaintenanceRecord.Visible = false;
                }
                //修改
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    // This single-bit mask equals 1 << 23. When that bit is clear, OK is hidden
                    // and the status dropdown is disabled, while the keyword box stays enabled.
                    this.btnOK.Visible = false;
                    this.dropVehicleStatus.Enabled = false;
                }
            }
        }

    }

    /// <summary>
    /// 组织搜索条件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // If any validator fails, IsValid is false and the click does nothing.
        if (IsValid)
        {
            short lang;

            try
            {
                lang = System.Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (short)OALanguage.SimplifiedChinese;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The status is sent as an integer, 0 for the blank entry. The keyword text is trimmed
            // and placed in VehicleCode, so " AB12 " is sent as "AB12".
            Vehicle vehicle = new Vehicle();
            vehicle.VehicleStatus = int.Parse(dropVehicleStatus.SelectedValue);
            vehicle.VehicleCode = txtKeywords.Text.Trim();

            ProcessVehicleMaintenancesFind processVehicleMaintenancesFind = new ProcessVehicleMaintenancesFind();
            processVehicleMaintenancesFind.Vehicle = vehicle;
            // Invoke runs the search and sets IsFound and ResultSet.
            processVehicleMaintenancesFind.Invoke();
            if (processVehicleMaintenancesFind.IsFound)
            {
                this.divNodata.Visible = false;
                // The columns are rebuilt before binding so the headers follow the current
                // language. DataKeyNames names the VehicleMaintenanceID that RowDataBound reads
                // for each row's click.
                GridViewInit(uiMsg, lang);
                gridviewVehicleMaintenance.DataSource = processVehicleMaintenancesFind.ResultSet;
                gridviewVehicleMaintenance.DataKeyNames = new string[] { "VehicleMaintenanceID" };
                gridviewVehicleMaintenance.DataBind();
                // The pager is filled after DataBind, once the pager row exists, using the row
                // count of the whole result table.
                this.SetPager(lang, gridviewVehicleMaintenance, processVehicleMaintenancesFind.ResultSet.Tables[0].Rows.Count);
                return;
            }
            else
            {
                // Binding with no data source set empties the grid of earlier results before the
                // no-data panel appears.
                this.gridviewVehicleMaintenance.DataBind();
                this.divNodata.Visible = true;
                return;
            }
        }
    }
    /// <summary>
    /// 适应多语言，重绘GridVIew
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first stops repeated calls from appending another seven columns each time.
        gridviewVehicleMaintenance.Columns.Clear();

        BoundField bfName1 = new BoundField();
        bfName1.HeaderText = uiMsg.get(lang, "common.administrative.VehicleCode");
        bfName1.DataField = "VehicleCode";

        BoundField bfName2 = new BoundField();
        bfName2.HeaderText = uiMsg.get(lang, "common.administrative.PlateNumber");
        bfName2.DataField = "PlateNumber";

        TemplateField tfName3 = new TemplateField();
        tfName3.HeaderText = uiMsg.get(lang, "common.administrative.VehicleStatus");
        // The status and period columns use GridViewItemTemplate, built from the column name and
        // the language, instead of a bound field. Their cell content therefore comes from that
        // template.
        tfName3.ItemTemplate = new GridViewItemTemplate("VehicleStatus", lang);

        BoundField bfName4 = new BoundField();
        bfName4.HeaderText = uiMsg.get(lang, "common.administrative.MaintenanceType");
        // The maintenance-type column reads one of five columns chosen by language. English uses
        // DataValue1, Traditional Chinese DataValue2, Simplified Chinese DataValue3, French
        // DataValue4 and German DataValue5.
        switch (lang)
        {
            case (int)OALanguage.English:
                bfName4.DataField = "DataValue1";
                break;
            case (int)OALanguage.TraditionalChinese:
                bfName4.DataField = "DataValue2";
                break;
            case (int)OALanguage.SimplifiedChinese:
                bfName4.DataField = "DataValue3";
                break;
            case (int)OALanguage.French:
                bfName4.DataField = "DataValue4";
                break;
            case (int)OALanguage.German:
                bfName4.DataField = "DataValue5";
                break;
        }


        TemplateField tfName5 = new TemplateField();
        tfName5.HeaderText = uiMsg.get(lang, "common.administrative.MaintenancePeriod");
        tfName5.ItemTemplate = new GridViewItemTemplate("MaintenancePeriod", lang);

        BoundField bfName6 = new BoundField();
        bfName6.HeaderText = uiMsg.get(lang, "common.affair.Responsible");
        bfName6.DataField = "ResponsiblePerson";

        BoundField bfName7 = new BoundField();
        bfName7.HeaderText = uiMsg.get(lang, "common.administrative.MaintenanceReasons");
        bfName7.DataField = "Reason";

        // The order of the Add calls sets the column order from left to right.
        this.gridviewVehicleMaintenance.Columns.Add(bfName1);
        this.gridviewVehicleMaintenance.Columns.Add(bfName2);
        this.gridviewVehicleMaintenance.Columns.Add(tfName3);
        this.gridviewVehicleMaintenance.Columns.Add(bfName4);
        this.gridviewVehicleMaintenance.Columns.Add(tfName5);
        this.gridviewVehicleMaintenance.Columns.Add(bfName6);
        this.gridviewVehicleMaintenance.Columns.Add(bfName7);
    }

    protected void gridviewVehicleMaintenance_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the scripts. Header, footer and pager rows have no entry in DataKeys.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Assign css class and other attributes for 
            // highlighting effect when mouse is moved over. 
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            // c is a page-global set on mouseover, so mouseout restores whatever color the row had
            // before the highlight.
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // A click calls the client-side VehicleMaintenanceEdit with the row's key. DataKeys
            // and RowIndex both count only the current page's rows, so the first row on any page
            // reads DataKeys[0].
            e.Row.Attributes.Add("onclick", "javascript:VehicleMaintenanceEdit('" + gridviewVehicleMaintenance.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    /// <summary>
    /// Finds the custom pager controls by ID in the bottom pager row and passes them to
    /// Functions.GridViewPager with the total row count. Any exception is swallowed, including the
    /// NullReferenceException when the grid has no bottom pager row.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;

            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch { }
    }

    protected void gridviewVehicleMaintenance_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before DataBind so the bind renders the requested page.
        gridviewVehicleMaintenance.PageIndex = e.NewPageIndex;

        short lang;

        try
        {
            lang = System.Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (short)OALanguage.SimplifiedChinese;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        // The filter is rebuilt from the status dropdown and keyword box as they are at paging
        // time, because nothing from the earlier search is stored.
        Vehicle vehicle = new Vehicle();
        vehicle.VehicleStatus = int.Parse(dropVehicleStatus.SelectedValue);
        vehicle.VehicleCode = txtKeywords.Text.Trim();
        ProcessVehicleMaintenancesFind processVehicleMaintenancesFind = new ProcessVehicleMaintenancesFind();
        processVehicleMaintenancesFind.Vehicle = vehicle;
        processVehicleMaintenancesFind.Invoke();
        if (processVehicleMaintenancesFind.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewVehicleMaintenance.DataSource = processVehicleMaintenancesFind.ResultSet;
            gridviewVehicleMaintenance.DataKeyNames = new string[] { "VehicleMaintenanceID" };
            gridviewVehicleMaintenance.DataBind();

            TextBox txtTemp = (TextBox)gridviewVehicleMaintenance.BottomPagerRow.FindControl("inPageNum");
            // The page-number box shows the page as 1-based, so PageIndex 0 writes "1".
            txtTemp.Text = (gridviewVehicleMaintenance.PageIndex + 1).ToString();
            this.SetPager(lang, gridviewVehicleMaintenance, processVehicleMaintenancesFind.ResultSet.Tables[0].Rows.Count);
            this.divNodata.Visible = false;
            return;

        }
        else
        {
            // On an empty result the grid is emptied and the no-data panel is shown.
            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            this.gridviewVehicleMaintenance.DataBind();
            this.divNodata.Visible = true;
            return;
        }
    }
    /// <summary>
    /// Handles the pager's go command. The typed number is 1-based, so entering 5 asks for index 4.
    /// Non-numeric text, or any other failure, retries with the first page, and a failure there too
    /// is ignored. The paging handler is called directly with a null sender, which it never reads.
    /// </summary>
    protected void GridViewVehicleMaintenance_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtTemp = (TextBox)gridviewVehicleMaintenance.BottomPagerRow.FindControl("inPageNum");
                int pageIndex = int.Parse(txtTemp.Text);
                GridViewPageEventArgs args = new GridViewPageEventArgs(pageIndex - 1);
                this.gridviewVehicleMaintenance_PageIndexChanging(null, args);
            }
            catch
            {
                try
                {
                    GridViewPageEventArgs args = new GridViewPageEventArgs(0);
                    this.gridviewVehicleMaintenance_PageIndexChanging(null, args);
                }
                catch { }
            }
        }
    }
}
