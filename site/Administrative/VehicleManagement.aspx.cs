/*
 * Searches vehicles by status and keyword and lists them in a paged grid whose rows open an edit
 * script when clicked. The first request localizes the labels from the session language, sets the
 * page size from the user's setting, fills the status list, and then hides or disables parts of
 * the page according to a rights value held in session. The OK button and the page-change handler
 * each run the same search, rebuild the columns for the current language, bind, and fill the
 * custom pager, since no result is kept between requests. The pager's "go" command turns a typed
 * page number into a call to the page-change handler.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_VehicleManagement : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request. On postbacks the labels, list items and visibility
    /// come back from view state, so repeating it would add the status items again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            int lang;
            // A missing or unparsable session language falls back to English.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)LanguageTypeEnum.en;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // Page size comes from the current user's valid setting and is kept by the grid in
            // view state for later postbacks.
            Setting settingObject = new Setting();
            settingObject.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingService = new ProcessSettingFind();
            processSettingService.Setting = settingObject;
            processSettingService.GetValidSetting();
            gridviewVehicle.PageSize = processSettingService.Setting.RecordNumberPerPage;

            lblVehicleApplication.Text = uiMsg.get(lang, "common.administrative.VehicleUsing");
            lblVehicleMaintenance.Text = uiMsg.get(lang, "common.administrative.VehicleMaintenance");
            lblVehicleManagement.Text = uiMsg.get(lang, "common.menu.VehicleManagement");
            tpVehicleList.HeaderText = uiMsg.get(lang, "common.administrative.VehicleList");
            tpVehicleInfo.HeaderText = uiMsg.get(lang, "common.administrative.VehicleInformation");
            tpNewVehicleInfo.HeaderText = uiMsg.get(lang, "common.administrative.NewVehicleInfo");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            lblVehicleStatus.Text = uiMsg.get(lang, "common.administrative.VehicleStatus") + uiMsg.get(lang, "common.label.Colon");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            divNodata.Visible = false;

            // The blank first item has value "0" and is selected by default, so a search made
            // before choosing sends status 0. The other items carry numeric VehicleStatusEnum
            // codes that the search handlers parse back.
            this.dropVehicleStatus.Items.Add(new ListItem("", "0"));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Normal"), ((int)VehicleStatusEnum.Normal).ToString()));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Out"), ((int)VehicleStatusEnum.Out).ToString()));
            this.dropVehicleStatus.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Maintenance"), ((int)VehicleStatusEnum.Maintenance).ToString()));

            lblKeywords.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            // The tooltip names three fields, but both search handlers pass the keyword only as
            // VehicleCode.
            txtKeywords.ToolTip = uiMsg.get(lang, "common.administrative.VehicleCode") + "/" + uiMsg.get(lang, "common.administrative.PlateNumber") + "/" + uiMsg.get(lang, "common.affair.Responsible");

            // With no rights value, or a value of zero, the tag2 element, the new-vehicle tab and
            // the OK button are all hidden.
            if (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0)
            {
                this.tag2.Visible = false;
                this.tpNewVehicleInfo.Visible = false;
                this.btnOK.Visible = false;
            }
            else
            {
                // Each binary literal is parsed in base 2 into a mask with a single set bit, and
                // the mask is ANDed with the session rights value. tag2 is hidden only when none
                // of these four bits is set; any one of them keeps it visible.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    this.tag2.Visible = false;
                }
                // A separate single bit decides whether the new-vehicle tab is shown.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    this.tpNewVehicleInfo.Visible = false;
                }
                // Another bit gates searching. Without it, the OK button is hidden and the status
                // list is disabled, so the list keeps its default blank entry.
                if ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    this.btnOK.Visible = false;
                    this.dropVehicleStatus.Enabled = false;
                }
            }
        }
    }
    
    /// <summary>
    /// Runs the search for the chosen status and keyword. It binds at the grid's current PageIndex,
    /// which this handler does not reset.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)LanguageTypeEnum.en;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        Vehicle obj = new Vehicle();
        obj.VehicleStatus = int.Parse(this.dropVehicleStatus.SelectedValue);
        // Surrounding spaces are trimmed, so a keyword of only spaces is sent as an empty string.
        obj.VehicleCode = txtKeywords.Text.Trim();

        ProcessVehiclesFind service = new ProcessVehiclesFind();
        service.Vehicle = obj;
        service.Invoke();

        if (service.IsFound)
        {
            this.divNodata.Visible = false;
            // Columns are created in code, so they are rebuilt before binding. DataKeyNames is set
            // before DataBind so that RowDataBound can read each row's VehicleID.
            this.GridViewInit(uiMsg, lang);

            this.gridviewVehicle.DataSource = service.ResultSet;
            this.gridviewVehicle.DataKeyNames = new string[] { "VehicleID" };
            this.gridviewVehicle.DataBind();
            // Gives the pager the row count of the whole result. This runs after DataBind because
            // the pager row exists only once the grid is bound.
            this.SetPager(lang, gridviewVehicle, service.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // DataSource is not set in this request, so binding leaves the grid empty instead of
            // showing rows from an earlier search.
            this.gridviewVehicle.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Clears the columns and rebuilds seven of them with localized headers. Without Clear, each
    /// search would append duplicates.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewVehicle.Columns.Clear();
        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.administrative.VehicleCode");
        boundField1.DataField = "VehicleCode";

        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.administrative.PlateNumber");
        boundField2.DataField = "PlateNumber";

        BoundField boundField3 = new BoundField();
        boundField3.HeaderText = uiMsg.get(lang, "common.administrative.VehicleType");

        BoundField boundField4 = new BoundField();
        boundField4.HeaderText = uiMsg.get(lang, "common.administrative.VehicleModel");

        BoundField boundField5 = new BoundField();
        boundField5.HeaderText = uiMsg.get(lang, "common.administrative.VehicleColor");

        // Type, model and colour each come in five columns suffixed 1 to 5, chosen by language
        // from zh_cn (1) through th (5); for example, fr binds vtDataValue4, vmDataValue4 and
        // vcDataValue4. A language matching no case leaves these three DataFields unset.
        switch (lang)
        {
            case (int)LanguageTypeEnum.zh_cn:
                boundField3.DataField = "vtDataValue1";
                boundField4.DataField = "vmDataValue1";
                boundField5.DataField = "vcDataValue1";
                break;
            case (int)LanguageTypeEnum.zh_tw:
                boundField3.DataField = "vtDataValue2";
                boundField4.DataField = "vmDataValue2";
                boundField5.DataField = "vcDataValue2";
                break;
            case (int)LanguageTypeEnum.en:
                boundField3.DataField = "vtDataValue3";
                boundField4.DataField = "vmDataValue3";
                boundField5.DataField = "vcDataValue3";
                break;
            case (int)LanguageTypeEnum.fr:
                boundField3.DataField = "vtDataValue4";
                boundField4.DataField = "vmDataValue4";
                boundField5.DataField = "vcDataValue4";
                break;
            case (int)LanguageTypeEnum.th:
                boundField3.DataField = "vtDataValue5";
                boundField4.DataField = "vmDataValue5";
                boundField5.DataField = "vcDataValue5";
                break;
            default:
                break;
        }

        BoundField boundField6 = new BoundField();
        boundField6.HeaderText = uiMsg.get(lang, "common.administrative.SeatingCapacity");
        boundField6.DataField = "SeatingCapacity";

        // Status is rendered through GridViewItemTemplate, given the VehicleStatus field name and
        // the language, rather than through a bound field.
        TemplateField boundField7 = new TemplateField();
        boundField7.HeaderText = uiMsg.get(lang, "common.administrative.VehicleStatus");
        boundField7.ItemTemplate = new GridViewItemTemplate("VehicleStatus", lang);

        gridviewVehicle.Columns.Add(boundField1);
        gridviewVehicle.Columns.Add(boundField2);
        gridviewVehicle.Columns.Add(boundField3);
        gridviewVehicle.Columns.Add(boundField4);
        gridviewVehicle.Columns.Add(boundField5);
        gridviewVehicle.Columns.Add(boundField6);
        gridviewVehicle.Columns.Add(boundField7);
    }

    /// <summary>
    /// Only data rows get scripts. Hover saves the row colour in the global c and restores it on
    /// mouse out. A click passes the row's VehicleID to VehicleEdit, and RowIndex lines up with
    /// DataKeys because both count rows within the page being shown.
    /// </summary>
    protected void gridviewVehicle_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:VehicleEdit('" + this.gridviewVehicle.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Finds the pager controls by id in the bottom pager row and hands them, with the total row
    /// count, to Functions.GridViewPager. Any failure, such as a missing pager row or control, is
    /// swallowed so the grid still renders.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            System.Web.UI.WebControls.Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as System.Web.UI.WebControls.Button;
            System.Web.UI.WebControls.Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as System.Web.UI.WebControls.Label;
            
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch 
        { 
        }
    }

    protected void gridviewVehicle_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is stored before the search reruns, so that DataBind shows that page.
        gridviewVehicle.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)LanguageTypeEnum.en;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        // Repeats btnOK_Click's query using the current status and keyword, because the previous
        // result is not kept.
        Vehicle obj = new Vehicle();
        obj.VehicleStatus = int.Parse(this.dropVehicleStatus.SelectedValue);
        obj.VehicleCode = txtKeywords.Text.Trim();

        ProcessVehiclesFind service = new ProcessVehiclesFind();
        service.Vehicle = obj;
        service.Invoke();

        if (service.IsFound)
        {
            this.GridViewInit(uiMsg, lang);

            this.gridviewVehicle.DataSource = service.ResultSet;
            this.gridviewVehicle.DataKeyNames = new string[] { "VehicleID" };
            this.gridviewVehicle.DataBind();

            // The page box shows a 1-based number; for example, PageIndex 4 displays 5.
            TextBox textBox = (TextBox)this.gridviewVehicle.BottomPagerRow.FindControl("inPageNum");
            textBox.Text = (this.gridviewVehicle.PageIndex + 1).ToString();
            this.SetPager(lang, gridviewVehicle, service.ResultSet.Tables[0].Rows.Count);
            this.divNodata.Visible = false;
        }
        else
        {
            // Empties the grid and shows the no-data panel.
            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            this.gridviewVehicle.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Handles the pager's "go" button, where the typed number is 1-based, so typing 2 asks for
    /// index 1. Non-numeric text, or any failure while paging, falls back to index 0. A failure
    /// during that fallback is swallowed.
    /// </summary>
    protected void GridViewVehicle_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox textBox = (TextBox)this.gridviewVehicle.BottomPagerRow.FindControl("inPageNum");
                int pageIndex = int.Parse(textBox.Text);
                GridViewPageEventArgs args = new GridViewPageEventArgs(pageIndex - 1);
                gridviewVehicle_PageIndexChanging(null, args);
            }
            catch
            {
                try
                {
                    GridViewPageEventArgs args = new GridViewPageEventArgs(0);
                    gridviewVehicle_PageIndexChanging(null, args);
                }
                catch
                {
                }
            }
        }
    }
}
