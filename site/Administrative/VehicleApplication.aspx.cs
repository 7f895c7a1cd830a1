/*
 * Runs the vehicle-usage page. On first load it localizes labels, tabs and status options, sets
 * the grid's page size from the user's setting, and hides tabs according to bits of the AVRight2
 * session value. The OK button queries vehicle usages by status and keyword, rebuilds the grid's
 * columns in code, binds the result and fills the custom pager. Page changes and the pager's "go"
 * command rerun the same query from the current filter controls rather than reusing earlier
 * results. Every handler reads the language from session the same way and defaults to 3.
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
using System.Resources;
using System.Drawing.Imaging;
using System.Drawing.Text;

public partial class Administrative_VehicleApplication : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //国际化
            int language;
            try
            {
                // The value is parsed as a short and widened to int. A missing value or a number
                // outside short's range falls back to 3.
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }

	        UIMessageManager myMessage = UIMessageManager.getInstance();

            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingfind = new ProcessSettingFind();
            processSettingfind.Setting = setting;
            // GetValidSetting fills processSettingfind.Setting for this user, and its
            // RecordNumberPerPage becomes the grid's page size.
            processSettingfind.GetValidSetting();
            gridviewVehicleUsage.PageSize = processSettingfind.Setting.RecordNumberPerPage;

            lblVehicleApplication.Text = myMessage.get(language, "common.administrative.VehicleUsing");
            lblVehicleMaintenance.Text = myMessage.get(language, "common.administrative.VehicleMaintenance");
            lblVehicleManagement.Text = myMessage.get(language, "common.menu.VehicleManagement");

            tpVehicleUsageRecords.HeaderText = myMessage.get(language, "common.administrative.VehicleUsageRecords");
            tpVehicleUsageInfo.HeaderText = myMessage.get(language, "common.administrative.VehicleUsageInfo");
            tpNewVehicleUsingRecord.HeaderText = myMessage.get(language, "common.administrative.NewVehicleUsingRecord");

            lblDataNotFound.Text = myMessage.get(language, "common.message.NoDataFound");

            lblQueryConditions.Text = myMessage.get(language, "common.label.QueryConditions");
            lblVehicleStatus.Text = myMessage.get(language, "common.administrative.VehicleStatus") + myMessage.get(language, "common.label.Colon");
            btnOK.Text = myMessage.get(language, "common.button.OK");
            lblKeywords.Text = myMessage.get(language, "common.label.Keyword") + myMessage.get(language, "common.label.Colon");
            txtKeywords.ToolTip = myMessage.get(language, "common.administrative.VehicleCode") + "/" + myMessage.get(language, "common.administrative.PlateNumber") + "/" + myMessage.get(language, "common.affair.Responsible");

            // The item values 0 to 3 are parsed back into VehicleStatus by the OK and paging
            // handlers. The blank first item submits 0.
            dropVehicleStatus.Items.Add(new ListItem("", "0"));
            dropVehicleStatus.Items.Add(new ListItem(myMessage.get(language, "common.label.Normal"), "1"));
            dropVehicleStatus.Items.Add(new ListItem(myMessage.get(language, "common.administrative.Out"), "2"));
            dropVehicleStatus.Items.Add(new ListItem(myMessage.get(language, "common.administrative.Maintenance"), "3"));

            divNodata.Visible = false;
            // A missing or zero AVRight2 hides both tag panels and the new-record tab. Otherwise
            // each one is hidden only when none of its bits is set.
            if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tpNewVehicleUsingRecord.Visible = false;
            }
            else
            {
                // Convert.ToInt32(s, 2) reads each 30-character string as binary, so a 1 at the
                // sixth character is bit 24 (16777216). tag2 stays visible if any of bits 24, 23,
                // 22 or 21 is set. For example, AVRight2 = 16777216 keeps tag2 but hides tag3 and
                // the new-record tab.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                    tag2.Visible = false;
                // tag3 checks the next four bits down, bits 20 through 17.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                    tag3.Visible = false;
                // Only bit 27 (134217728) keeps the new-record tab visible.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    tpNewVehicleUsingRecord.Visible = false;
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page's validators. When it is false, nothing is queried or rebound.
        if (IsValid)
        {
            //国际化
            int language;
            try
            {
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }
            UIMessageManager myMessage = UIMessageManager.getInstance();


            Vehicle vehicle = new Vehicle();
            vehicle.VehicleStatus = int.Parse(dropVehicleStatus.SelectedValue);
            // The trimmed keyword text is passed only as VehicleCode.
            vehicle.VehicleCode = txtKeywords.Text.Trim();
            
            ProcessVehicleUsagesFind processVehicleUsagefind = new ProcessVehicleUsagesFind();
            processVehicleUsagefind.Vehicle = vehicle;
            processVehicleUsagefind.Invoke();
            if (processVehicleUsagefind.IsFound)
            {
                divNodata.Visible = false;
                // GridViewInit clears the columns before adding them, so repeated searches do not
                // stack duplicate columns.
                GridViewInit(myMessage, language);
                gridviewVehicleUsage.DataSource = processVehicleUsagefind.ResultSet;
                // VehicleUsageID is the data key that RowDataBound reads to build each row's click
                // handler.
                gridviewVehicleUsage.DataKeyNames = new string[1] { "VehicleUsageID" };
                gridviewVehicleUsage.DataBind();
                // The pager is filled after DataBind because the bottom pager row exists only once
                // the grid is bound. The count passed is the total rows across all pages.
                SetPager(language, gridviewVehicleUsage, processVehicleUsagefind.ResultSet.Tables[0].Rows.Count);
            }
            else
            {
                // No data source is assigned in this request, so binding empties the grid while
                // the no-data panel shows.
                gridviewVehicleUsage.DataBind();
                divNodata.Visible = true;
            }
        }
    }
    /// <summary>
    /// Clears the grid's columns and adds six in a fixed order: code, plate, out-period template,
    /// users, destination and mileage. The template column is built from GridViewItemTemplate with
    /// the field name "MaintenancePeriod" and the current language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewVehicleUsage.Columns.Clear();
        BoundField bfVehicleCode = new BoundField();
        bfVehicleCode.HeaderText = uiMsg.get(lang, "common.administrative.VehicleCode");
        bfVehicleCode.DataField = "VehicleCode";

        BoundField bfPlateNumber = new BoundField();
        bfPlateNumber.HeaderText = uiMsg.get(lang, "common.administrative.PlateNumber");
        bfPlateNumber.DataField = "PlateNumber";

        TemplateField tf1 = new TemplateField();
        tf1.HeaderText = uiMsg.get(lang, "common.administrative.OutPeriod");
        tf1.ItemTemplate = new GridViewItemTemplate("MaintenancePeriod", lang);

        BoundField bfResponsiblePerson = new BoundField();
        bfResponsiblePerson.HeaderText = uiMsg.get(lang, "common.administrative.VehicleUsers");
        bfResponsiblePerson.DataField = "ResponsiblePerson";

        BoundField bfDestination = new BoundField();
        bfDestination.HeaderText = uiMsg.get(lang, "common.administrative.Destination");
        bfDestination.DataField = "Destination";

        BoundField bfMileage = new BoundField();
        bfMileage.HeaderText = uiMsg.get(lang, "common.administrative.Mileage");
        bfMileage.DataField = "Mileage";

        gridviewVehicleUsage.Columns.Add(bfVehicleCode);
        gridviewVehicleUsage.Columns.Add(bfPlateNumber);
        gridviewVehicleUsage.Columns.Add(tf1);
        gridviewVehicleUsage.Columns.Add(bfResponsiblePerson);
        gridviewVehicleUsage.Columns.Add(bfDestination);
        gridviewVehicleUsage.Columns.Add(bfMileage);
    }

    protected void gridviewVehicleUsage_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On mouseover the row's background colour is saved in the page-level script variable
            // c, and mouseout restores it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // RowIndex counts rows within the current page, which matches the per-page DataKeys
            // collection. Each row's click calls VehicleUsageEdit with that row's VehicleUsageID
            // in single quotes.
            e.Row.Attributes.Add("onclick", "javascript:VehicleUsageEdit('" + gridviewVehicleUsage.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    /// <summary>
    /// Finds the pager controls by ID in the bottom pager row and passes them, with the total row
    /// count, to Functions.GridViewPager. Any exception, such as one from a null BottomPagerRow, is
    /// swallowed, and the grid then shows without pager text.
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
        catch
        {
        }
    }
    protected void gridviewVehicleUsage_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before rebinding so that DataBind renders the requested page.
        gridviewVehicleUsage.PageIndex = e.NewPageIndex;

        //国际化
        int language;
        try
        {
            language = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            language = 3;
        }

        //国际化
        UIMessageManager myMessage = UIMessageManager.getInstance();

        // The filter is rebuilt from the current drop-down and text box. If they were changed
        // without pressing OK, the new page comes from the changed filter.
        Vehicle vehicle = new Vehicle();
        vehicle.VehicleStatus = int.Parse(dropVehicleStatus.SelectedValue);
        vehicle.VehicleCode = txtKeywords.Text.Trim();

        ProcessVehicleUsagesFind processVehicleUsagefind = new ProcessVehicleUsagesFind();
        processVehicleUsagefind.Vehicle = vehicle;
        processVehicleUsagefind.Invoke();
        if (processVehicleUsagefind.IsFound)
        {
            GridViewInit(myMessage, language);
            gridviewVehicleUsage.DataSource = processVehicleUsagefind.ResultSet;
            gridviewVehicleUsage.DataKeyNames = new string[1] { "VehicleUsageID" };
            gridviewVehicleUsage.DataBind();

            //跳页框初始化
            TextBox tbpage = (TextBox)gridviewVehicleUsage.BottomPagerRow.FindControl("inPageNum");
            // PageIndex is zero-based, so the jump box shows it plus one. For example, index 2
            // shows "3".
            tbpage.Text = (gridviewVehicleUsage.PageIndex + 1).ToString();
            SetPager(language, gridviewVehicleUsage, processVehicleUsagefind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = myMessage.get(language, "common.message.NoDataFound");
            gridviewVehicleUsage.DataBind();
            divNodata.Visible = true;
        }

    }
    protected void GridViewVehicleUsage_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                // Handles the pager's "go" command. It reads the one-based page number from
                // inPageNum, converts it to a zero-based index (entering 5 gives index 4) and
                // reuses the paging handler with a null sender.
                TextBox tb = (TextBox)gridviewVehicleUsage.BottomPagerRow.FindControl("inPageNum");
                int i = int.Parse(tb.Text);
                GridViewPageEventArgs eg = new GridViewPageEventArgs(i - 1);
                gridviewVehicleUsage_PageIndexChanging(null, eg);
            }
            catch
            {
                //跳转失败去第一页
                try
                {
                    // If the text is not a number or the first attempt fails for any reason, page
                    // 0 is tried. A failure there is ignored.
                    GridViewPageEventArgs eg = new GridViewPageEventArgs(0);
                    gridviewVehicleUsage_PageIndexChanging(null, eg);
                }
                catch
                {
                }
            }
        } 
    }
}
