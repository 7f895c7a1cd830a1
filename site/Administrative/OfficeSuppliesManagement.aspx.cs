/*
 * Drives the office-supplies list page. Page_Load localizes labels, fills the filter drop-downs,
 * sets the grid page size from the user's settings, and hides tabs or disables query controls
 * according to bit flags in the session's AVRight value. Choosing a category refills the subclass
 * list. btnOK_Click and the paging handlers each build an OfficeSupplies filter from the same
 * controls, run ProcessOfficeSuppliesFind, rebuild the grid columns and bind the result set.
 * Results are not stored between requests, so paging re-runs the query and depends on the filter
 * controls keeping their values across postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_OfficeSuppliesManagement : System.Web.UI.Page
{
    #region 初始化
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; later postbacks rely on the controls keeping their
        // items, text and visibility.
        if (!IsPostBack)
        {
            int iLang;
            try
            {
                // A missing, non-numeric or out-of-Int16-range session value throws here and lands
                // in the catch, so the language falls back to 3.
                iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //分页控制 
            Setting setting = new Setting();
            // Expects the user ID to already be in session; nothing here catches a missing entry.
            setting.EndUserID = Session["oaUserID"].ToString();

            ProcessSettingFind processFindSetting = new ProcessSettingFind();
            processFindSetting.Setting = setting;
            // GetValidSetting fills the user's settings, and its RecordNumberPerPage becomes the
            // grid's page size below.
            processFindSetting.GetValidSetting();

            gridviewOfficeSupplies.PageSize = processFindSetting.Setting.RecordNumberPerPage;

            this.lblOfficeSuppliesInfoManagement.Text = uiMsg.get(iLang, "common.administrative.OfficeSuppliesInfoManagement");
            this.lblOfficeSuppliesStorage.Text = uiMsg.get(iLang, "common.administrative.OfficeSuppliesStorage");
            this.lblOfficeSuppliesRegistration.Text = uiMsg.get(iLang, "common.administrative.OfficeSuppliesRegistration");
            this.tpOfficeSuppliesList.HeaderText = uiMsg.get(iLang, "common.administrative.OfficeSuppliesList");
            this.tpOfficeSuppliesInfo.HeaderText = uiMsg.get(iLang, "common.administrative.OfficeSuppliesInfo");
            this.tpNewOfficeSupplies.HeaderText = uiMsg.get(iLang, "common.administrative.NewOfficeSupplies");

            // Field labels get the localized colon appended, e.g. the category text followed by
            // the common.label.Colon text.
            this.lblOfficeSuppliesCategory.Text = uiMsg.get(iLang, "common.administrative.OfficeSuppliesCategory") + uiMsg.get(iLang, "common.label.Colon");
            this.lblSubclass.Text = uiMsg.get(iLang, "common.administrative.OfficeSuppliesSubclass") + uiMsg.get(iLang, "common.label.Colon");
            this.lblKeyword.Text = uiMsg.get(iLang, "common.label.Keyword") + uiMsg.get(iLang, "common.label.Colon");
            this.lblUseSituation.Text = uiMsg.get(iLang, "common.administrative.UseSituation") + uiMsg.get(iLang, "common.label.Colon");
            this.btnOK.Text = uiMsg.get(iLang, "common.button.OK");
            this.lblQueryConditions.Text = uiMsg.get(iLang, "common.label.QueryConditions");

            // The blank items go in first so the lists built after them start on an empty value.
            // An empty category makes the SelectedIndexChanged handler reset the subclass list to
            // just this blank entry.
            dropOfficeSuppliesCategory.Items.Add(new ListItem("", ""));
            dropSubclass.Items.Add(new ListItem("", ""));

            // Appends the category choices after the blank item, passing 31 and the current
            // language.
            Functions.DropControlInitWithID(dropOfficeSuppliesCategory, 31, iLang);
            // The use-situation list gets only the values 1 and 2 and no blank, so the Int32.Parse
            // of its value in the search handlers always has a number to read.
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(iLang, "common.administrative.InUse"), (1).ToString()));
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(iLang, "common.administrative.Unused"), (2).ToString()));

            // The no-data message is set now but kept hidden until a search returns nothing.
            this.lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");
            divNodata.Visible = false;



            #region 设置权限
            // With no AVRight in session, or a value of 0, the search button, both tag sections
            // and both editing tabs are hidden. tpOfficeSuppliesInfo is hidden only in this
            // branch, because the bit checks below never touch it.
            if (Session["AVRight"] == null || Int32.Parse(Session["AVRight"].ToString()) == 0)
            {
                btnOK.Visible = false;

                //9文具管理
                tag2.Visible = false;

                //10领取办公用品
                tag3.Visible = false;

                this.tpOfficeSuppliesInfo.Visible = false;
                this.tpNewOfficeSupplies.Visible = false;
            }
            else
            {
                //办公用品信息
                if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    this.tpNewOfficeSupplies.Visible = false;  //这个不是权限不能操作，是整个Tab不显示
                }
                // The highest bit of the 30-digit mask is 2^29 and gates the new-supplies tab.
                // This next bit, 2^28, gates the query controls, which stay visible but become
                // read-only without it.
                if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    btnOK.Visible = false;
                    dropOfficeSuppliesCategory.Enabled = false;
                    dropSubclass.Enabled = false;
                    dropUseSituation.Enabled = false;
                }

                //9文具管理
                int iRight = Int32.Parse(Session["AVRight"].ToString());

                // tag2 stays visible if any one of bits 2^25, 2^24 or 2^23 is set. The following
                // block does the same for tag3 with bits 2^22, 2^21 and 2^20. For example, AVRight
                // = 16777216 (2^24) keeps tag2, hides tag3 and the new-supplies tab, and disables
                // the query controls.
                if (((iRight & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    && ((iRight & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                    && ((iRight & Convert.ToInt32("000000100000000000000000000000", 2)) == 0))
                {
                    //无权限，则不显示Tab
                    tag2.Visible = false;
                }

                //10领取办公用品
                if (((iRight & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    && ((iRight & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                    && ((iRight & Convert.ToInt32("000000000100000000000000000000", 2)) == 0))
                {
                    //无权限，则不显示Tab
                    tag3.Visible = false;
                }
            }
            #endregion
        }
    }

    #endregion

    
    #region Event

    /// <summary>
    /// Cascades the category choice into the subclass list. The subclass list is cleared in both
    /// branches so old entries never pile up.
    /// </summary>
    protected void dropOfficeSuppliesCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropOfficeSuppliesCategory.SelectedValue))
        {
            int iLang;
            try
            {
                iLang = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLang = 3;
            }

            dropSubclass.Items.Clear();
            dropSubclass.Items.Add(new ListItem("", ""));
            // Fills the subclasses that belong to the selected category value, after the blank
            // entry added just above.
            Functions.DropControlInitWithSubDictionaryID(dropSubclass, dropOfficeSuppliesCategory.SelectedValue, iLang);
        }
        else
        {
            dropSubclass.Items.Clear();
            dropSubclass.Items.Add(new ListItem("", ""));
        }
    }

    /// <summary>
    /// Runs a search with the current filters and binds the results, or shows the no-data message.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int iLang;
        try
        {
            iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        OfficeSupplies officeSupplies = new OfficeSupplies();
        // The keyword box is sent as the code field of the filter object.
        officeSupplies.OfficeSuppliesCode = this.txtKeyword.Text;
        officeSupplies.OfficeSuppliesCategory = this.dropOfficeSuppliesCategory.SelectedValue;
        officeSupplies.Subclass = this.dropSubclass.SelectedValue;
        officeSupplies.UseSituation = Int32.Parse(this.dropUseSituation.SelectedValue);

        ProcessOfficeSuppliesFind processFind = new ProcessOfficeSuppliesFind();
        processFind.OfficeSupplies = officeSupplies;
        processFind.Invoke();

        if (processFind.IsFound)
        {
            this.divNodata.Visible = false;

            // Columns are cleared and rebuilt before binding, so headers and the per-language
            // category fields follow the current language.
            GridViewInit(uiMsg, iLang);
            gridviewOfficeSupplies.DataSource = processFind.ResultSet;
            // RowDataBound reads DataKeys for each row, so the key name must be set before
            // DataBind.
            gridviewOfficeSupplies.DataKeyNames = new string[] { "OfficeSuppliesID" };
            gridviewOfficeSupplies.DataBind();

            // Runs after DataBind because the pager row exists only once the grid is bound. The
            // row count of the first table is passed as the total record count.
            SetPager(iLang, gridviewOfficeSupplies, processFind.ResultSet.Tables[0].Rows.Count);           
        }
        else
        {
            // No data source is assigned on this request, so binding renders an empty grid while
            // the no-data div is shown.
            gridviewOfficeSupplies.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Builds seven columns in a fixed order: code, name, category, subclass, specification,
    /// inventory and use situation.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewOfficeSupplies.Columns.Clear();

        BoundField boundfieldOfficeSuppliesCode = new BoundField();
        boundfieldOfficeSuppliesCode.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        boundfieldOfficeSuppliesCode.DataField = "OfficeSuppliesCode";

        BoundField boundfieldOfficeSuppliesName = new BoundField();
        boundfieldOfficeSuppliesName.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        boundfieldOfficeSuppliesName.DataField = "OfficeSuppliesName";

        BoundField boundfieldOSCategory = new BoundField();
        boundfieldOSCategory.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCategory");

        BoundField boundfieldSubclass = new BoundField();
        boundfieldSubclass.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesSubclass");

        // Category and subclass names come from per-language columns. For example, the fallback
        // language 3 binds oscDataValue3 and scDataValue3. A language outside 1 to 5 assigns no
        // DataField to these two columns.
        switch (lang)
        {
            case 1:
                boundfieldOSCategory.DataField = "oscDataValue1";
                boundfieldSubclass.DataField = "scDataValue1";
                break;
            case 2:
                boundfieldOSCategory.DataField = "oscDataValue2";
                boundfieldSubclass.DataField = "scDataValue2";
                break;
            case 3:
                boundfieldOSCategory.DataField = "oscDataValue3";
                boundfieldSubclass.DataField = "scDataValue3";
                break;
            case 4:
                boundfieldOSCategory.DataField = "oscDataValue4";
                boundfieldSubclass.DataField = "scDataValue4";
                break;
            case 5:
                boundfieldOSCategory.DataField = "oscDataValue5";
                boundfieldSubclass.DataField = "scDataValue5";
                break;
        }

        BoundField boundfieldSpecificationModel = new BoundField();
        boundfieldSpecificationModel.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        boundfieldSpecificationModel.DataField = "SpecificationModel";

        BoundField boundfieldInventory = new BoundField();
        boundfieldInventory.HeaderText = uiMsg.get(lang, "common.administrative.Inventory");
        boundfieldInventory.DataField = "Inventory";

        TemplateField templatefieldUseSituation = new TemplateField();
        templatefieldUseSituation.HeaderText = uiMsg.get(lang, "common.administrative.UseSituation");
        // Use situation is drawn by a custom template that gets the field name and the language
        // instead of the raw value.
        templatefieldUseSituation.ItemTemplate = new GridViewItemTemplate("UseSituation", lang);

        gridviewOfficeSupplies.Columns.Add(boundfieldOfficeSuppliesCode);
        gridviewOfficeSupplies.Columns.Add(boundfieldOfficeSuppliesName);
        gridviewOfficeSupplies.Columns.Add(boundfieldOSCategory);
        gridviewOfficeSupplies.Columns.Add(boundfieldSubclass);
        gridviewOfficeSupplies.Columns.Add(boundfieldSpecificationModel);
        gridviewOfficeSupplies.Columns.Add(boundfieldInventory);
        gridviewOfficeSupplies.Columns.Add(templatefieldUseSituation);
    }

    protected void gridviewOfficeSupplies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in the page-level script variable c so that
            // onmouseout can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");           

            // Clicking a data row calls the client function OfficeSuppliesEdit with that row's
            // OfficeSuppliesID. RowIndex counts rows on the current page, which matches DataKeys.
            e.Row.Attributes.Add("onclick", "javascript:OfficeSuppliesEdit('" + gridviewOfficeSupplies.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Finds the pager template's controls by ID and passes them to Functions.GridViewPager with
    /// the total row count. If the pager row or a control is missing, the exception is swallowed
    /// and the pager is left as it is.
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

    protected void gridviewOfficeSupplies_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before DataBind so the binding shows the requested page.
        gridviewOfficeSupplies.PageIndex = e.NewPageIndex;

        int iLang;

        try
        {
            iLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        OfficeSupplies officeSupplies = new OfficeSupplies();
        officeSupplies.OfficeSuppliesCode = this.txtKeyword.Text;
        officeSupplies.OfficeSuppliesCategory = this.dropOfficeSuppliesCategory.SelectedValue;
        officeSupplies.Subclass = this.dropSubclass.SelectedValue;
        officeSupplies.UseSituation = Int32.Parse(this.dropUseSituation.SelectedValue);

        ProcessOfficeSuppliesFind processFind = new ProcessOfficeSuppliesFind();
        processFind.OfficeSupplies = officeSupplies;
        // The query is run again from the filter controls' current values, because no result set
        // is kept between requests.
        processFind.Invoke();

        if (processFind.IsFound)
        {
            GridViewInit(uiMsg, iLang);
            gridviewOfficeSupplies.DataSource = processFind.ResultSet;
            gridviewOfficeSupplies.DataKeyNames = new string[] { "OfficeSuppliesID" };
            gridviewOfficeSupplies.DataBind();
            TextBox inPageNum = (TextBox)(gridviewOfficeSupplies.BottomPagerRow.FindControl("inPageNum"));
            // The page box shows a 1-based number, so PageIndex 2 displays "3".
            inPageNum.Text = (gridviewOfficeSupplies.PageIndex + 1).ToString();
            SetPager(iLang, gridviewOfficeSupplies, processFind.ResultSet.Tables[0].Rows.Count);
            this.divNodata.Visible = false;
        }
        else
        {
            //没有找到符合条件的记录 
            this.lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");
            gridviewOfficeSupplies.DataBind();
            this.divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Handles the pager's "go" command by jumping to the page typed into inPageNum.
    /// </summary>
    protected void GridViewOfficeSupplies_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)(gridviewOfficeSupplies.BottomPagerRow.FindControl("inPageNum"));
                int iPageNum = Int32.Parse(inPageNum.Text);

                // Converts the typed 1-based page to the grid's 0-based index, so "5" becomes
                // index 4.
                GridViewPageEventArgs ge = new GridViewPageEventArgs(iPageNum - 1);
                gridviewOfficeSupplies_PageIndexChanging(null, ge);
            }
            catch
            {
                try
                {
                    // Empty or non-numeric input, or any failure during the jump, falls back to
                    // the first page. A second failure is silently ignored.
                    GridViewPageEventArgs ge = new GridViewPageEventArgs(0);
                    gridviewOfficeSupplies_PageIndexChanging(null, ge);
                }
                catch
                {
                }
            }
        }
    }
         
    #endregion
}
