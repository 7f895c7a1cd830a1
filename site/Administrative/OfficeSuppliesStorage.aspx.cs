/*
 * Runs a search page over office-supply storage records. On the first request it localizes the
 * labels, takes the grid's page size from the user's settings, fills the supply and vendor
 * dropdowns, and shows or hides tabs and controls by testing bits of the AVRight session value.
 * btnOK_Click and the paging handler each build a storage filter from the dropdowns' current
 * selections, run the find, rebuild the localized columns, bind the grid and then fill the custom
 * pager row. The pager's go command turns a typed page number into a call to the same paging
 * handler, so every page change goes through one path.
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

public partial class Administrative_OfficeSuppliesStorage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The setup runs only on the first request. Items.Add appends to the dropdowns, so running
        // it on every postback would add the supply and vendor entries again on top of those
        // already present.
        if (!IsPostBack)
        {
            #region  初始化多语言
            short lang;

            // Any failure here falls back to Simplified Chinese, so every label lookup below gets
            // a language. That includes a missing session entry, where ToString on null throws,
            // and text that is not a 16-bit number.
            try
            {
                lang = System.Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (short)OALanguage.SimplifiedChinese;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();


            // The settings are looked up by the session user ID. GetValidSetting fills
            // processSettingFind.Setting, and its RecordNumberPerPage becomes the grid's page
            // size, so a value of 20 shows 20 rows per page.
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();

            gridviewOfficeSuppliesStorage.PageSize = processSettingFind.Setting.RecordNumberPerPage;

            this.lblOfficeSuppliesInfoManagement.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesInfoManagement");
            this.lblOfficeSuppliesStorage.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesStorage");
            this.lblOfficeSuppliesRegistration.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesRegistration");
            this.tpStorageRecords.HeaderText = uiMsg.get(lang, "common.administrative.StorageRecords");
            this.tpStorageInfo.HeaderText = uiMsg.get(lang, "common.administrative.StorageInfo");
            this.tpOfficeSuppliesStorage.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesStorage");
            // Labels that end in a colon join the term to the localized colon text, so the
            // punctuation follows the language as well.
            this.lblOfficeSupplies.Text = uiMsg.get(lang, "common.menu.OfficeSupplies") + uiMsg.get(lang, "common.label.Colon");
            this.lblVendor.Text = uiMsg.get(lang, "common.CRM.Vendor") + uiMsg.get(lang, "common.label.Colon");
            this.btnOK.Text = uiMsg.get(lang, "common.button.OK");

            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            #endregion


            // The no-data panel starts hidden. The search and paging handlers show it only when a
            // find returns no match.
            this.divNodata.Visible = false;


            #region 办公用品下拉
            // The blank first entry has an empty value. When it stays selected, the storage search
            // receives an empty string as OfficeSuppliesID.
            this.dropOfficeSupplies.Items.Add(new ListItem("", ""));

            // This filter object selects which supplies appear in the dropdown. The code, category
            // and subclass are set to empty strings, and UseSituation is set to 1.
            OfficeSupplies officeSupplies = new OfficeSupplies();
            officeSupplies.OfficeSuppliesCode = "";
            officeSupplies.OfficeSuppliesCategory = "";
            officeSupplies.Subclass = "";
            officeSupplies.UseSituation = 1;

            ProcessOfficeSuppliesFind processOfficeSuppliesFind = new ProcessOfficeSuppliesFind();
            processOfficeSuppliesFind.OfficeSupplies = officeSupplies;
            processOfficeSuppliesFind.Invoke();
            // Items are added only when the find reports a match; otherwise the list holds just
            // the blank entry.
            if (processOfficeSuppliesFind.IsFound)
            {
                foreach (DataRow dr in processOfficeSuppliesFind.ResultSet.Tables[0].Rows)
                {
                    // Each item's text is the code and name joined by a space, so code A01 with
                    // name Paper shows "A01 Paper". The item's value is the OfficeSuppliesID that
                    // the search handlers pass on as the filter.
                    this.dropOfficeSupplies.Items.Add(new ListItem(dr["OfficeSuppliesCode"].ToString() + " " + dr["OfficeSuppliesName"].ToString(), dr["OfficeSuppliesID"].ToString()));
                }
            }
            #endregion

            #region 供应商下拉

            // The vendor list is built the same way, starting with a blank entry. It comes from
            // customers flagged as suppliers and not as clients, found with an empty keyword. Each
            // item's value is the CustomerID, which the storage search receives as Vendor.
            this.dropVendor.Items.Add(new ListItem("", ""));
            Customer customer = new Customer();
            customer.CustomerTypeID = "";
            customer.SupplierTypeID = "";
            customer.IsClient = false;
            customer.IsSupplier = true;
            ProcessCustomerFind processCustomerFind = new ProcessCustomerFind();
            processCustomerFind.Customer = customer;
            processCustomerFind.Keyword = "";
            processCustomerFind.Invoke();
            if (processCustomerFind.IsCustomerFound)
            {
                foreach (DataRow dr in processCustomerFind.ResultSet.Tables[0].Rows)
                {
                    this.dropVendor.Items.Add(new ListItem(dr["CustomerCode"].ToString() + " " + dr["CustomerName"].ToString(), dr["CustomerID"].ToString()));
                }
            }


            #endregion

            #region 权限
            // A missing AVRight entry or a value of 0 hides the OK button, tag3 and both editing
            // tabs together. The null test comes first, so int.Parse never runs on a missing
            // entry.
            if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
            {
                //无权限时
                this.btnOK.Visible = false;
                this.tag3.Visible = false;
                this.tpStorageInfo.Visible = false;
                this.tpOfficeSuppliesStorage.Visible = false;
            }
            else
            {
                //入库权限
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    // Each mask is parsed from a base-2 string, and a string with a single 1 tests
                    // one bit. Here the 1 sits 25 places from the right, so the mask equals 1 <<
                    // 25. A result of 0 means that bit is clear in AVRight, and the storage tab is
                    // hidden.
                    this.tpOfficeSuppliesStorage.Visible = false;
                }
                //修改
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    // When the bit at 1 << 24 is clear, OK is hidden and both filter dropdowns are
                    // disabled, so no search can be started from the filters.
                    this.btnOK.Visible = false;
                    this.dropOfficeSupplies.Enabled = false;
                    this.dropVendor.Enabled = false;
                }
                //增加，删除，修改
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0 && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0 && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    // The three masks test bits 1 << 22, 1 << 21 and 1 << 20. tag3 is hidden only
                    // when all three are clear; any one of them set keeps it visible.
                    this.tag3.Visible = false;
                }

            }
            #endregion




        }


    }

    /// <summary>
    /// 组织搜索条件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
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

        // The filter is read from the dropdowns at click time. A blank selection contributes an
        // empty string.
        OfficeSuppliesStorage officeSuppliesStorage = new OfficeSuppliesStorage();
        officeSuppliesStorage.OfficeSuppliesID = dropOfficeSupplies.SelectedValue;
        officeSuppliesStorage.Vendor = dropVendor.SelectedValue;

        ProcessOfficeSuppliesStoragesFind processOfficeSuppliesStoragesFind = new ProcessOfficeSuppliesStoragesFind();
        processOfficeSuppliesStoragesFind.OfficeSuppliesStorage = officeSuppliesStorage;
        // Invoke runs the search and sets IsFound and ResultSet, which are read right after it.
        processOfficeSuppliesStoragesFind.Invoke();
        if (processOfficeSuppliesStoragesFind.IsFound)
        {
            this.divNodata.Visible = false;
            // The columns are rebuilt before binding so the headers match the current language.
            // DataKeyNames names the ID column that RowDataBound reads to build each row's click
            // handler.
            GridViewInit(uiMsg, lang);
            gridviewOfficeSuppliesStorage.DataSource = processOfficeSuppliesStoragesFind.ResultSet;
            gridviewOfficeSuppliesStorage.DataKeyNames = new string[] { "OfficeSuppliesStorageID" };
            gridviewOfficeSuppliesStorage.DataBind();
            // SetPager runs after DataBind because the pager row it searches is created while
            // binding. It receives the row count of the whole result table, not just the rows on
            // the current page.
            this.SetPager(lang, gridviewOfficeSuppliesStorage, processOfficeSuppliesStoragesFind.ResultSet.Tables[0].Rows.Count);
            return;
        }
        else
        {
            // Binding with no data source set empties the grid of any earlier results before the
            // no-data panel appears.
            this.gridviewOfficeSuppliesStorage.DataBind();
            this.divNodata.Visible = true;
            return;
        }
    }

    /// <summary>
    /// 适应多语言，重绘GridVIew
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first stops repeated searches from stacking columns; without it, each call
        // would append another seven. The bound fields map result columns to localized headers,
        // with the vendor shown through CustomerName and the preparer through CreatorName.
        gridviewOfficeSuppliesStorage.Columns.Clear();

        BoundField bfName1 = new BoundField();
        bfName1.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        bfName1.DataField = "OfficeSuppliesCode";


        BoundField bfName2 = new BoundField();
        bfName2.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        bfName2.DataField = "OfficeSuppliesName";


        BoundField bfName3 = new BoundField();
        bfName3.HeaderText = uiMsg.get(lang, "common.CRM.Vendor");
        bfName3.DataField = "CustomerName";

        BoundField bfName4 = new BoundField();
        bfName4.HeaderText = uiMsg.get(lang, "common.administrative.UnitPrice");
        bfName4.DataField = "Price";

        BoundField bfName5 = new BoundField();
        bfName5.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        bfName5.DataField = "Quantity";

        BoundField bfName6 = new BoundField();
        bfName6.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        bfName6.DataField = "CreatorName";

        BoundField bfName7 = new BoundField();
        bfName7.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bfName7.DataField = "CreateTime";

        // The order of the Add calls sets the column order from left to right.
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName1);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName2);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName3);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName4);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName5);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName6);
        this.gridviewOfficeSuppliesStorage.Columns.Add(bfName7);
    }

    protected void gridviewOfficeSuppliesStorage_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the scripts. Header, footer and pager rows have no entry in DataKeys
        // to read.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Assign css class and other attributes for 
            // highlighting effect when mouse is moved over. 
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            // The mouseover script saves the row's own background color in the page-global c, and
            // this restores it. An alternating-row color therefore comes back after the highlight.
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

            // A click calls the client-side OfficeSuppliesStorageEdit with the row's
            // OfficeSuppliesStorageID. DataKeys and RowIndex both count only the current page's
            // rows, so the third row on any page reads DataKeys[2].
            e.Row.Attributes.Add("onclick", "javascript:OfficeSuppliesStorageEdit('" + gridviewOfficeSuppliesStorage.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    /// <summary>
    /// Finds the custom pager controls by ID in the bottom pager row and passes them to
    /// Functions.GridViewPager, together with the total row count and the language. Any exception
    /// is swallowed, including the NullReferenceException when the grid has no bottom pager row, so
    /// the pager setup cannot stop the request.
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

    protected void gridviewOfficeSuppliesStorage_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before DataBind so the bind renders the requested page.
        gridviewOfficeSuppliesStorage.PageIndex = e.NewPageIndex;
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

        // Nothing from the earlier search is stored, so the search runs again from the dropdowns'
        // selections at the time of paging.
        OfficeSuppliesStorage officeSuppliesStorage = new OfficeSuppliesStorage();
        officeSuppliesStorage.OfficeSuppliesID = dropOfficeSupplies.SelectedValue;
        officeSuppliesStorage.Vendor = dropVendor.SelectedValue;

        ProcessOfficeSuppliesStoragesFind processOfficeSuppliesStoragesFind = new ProcessOfficeSuppliesStoragesFind();
        processOfficeSuppliesStoragesFind.OfficeSuppliesStorage = officeSuppliesStorage;
        processOfficeSuppliesStoragesFind.Invoke();
        if (processOfficeSuppliesStoragesFind.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewOfficeSuppliesStorage.DataSource = processOfficeSuppliesStoragesFind.ResultSet;
            gridviewOfficeSuppliesStorage.DataKeyNames = new string[] { "OfficeSuppliesStorageID" };
            gridviewOfficeSuppliesStorage.DataBind();


            TextBox txtTemp = (TextBox)gridviewOfficeSuppliesStorage.BottomPagerRow.FindControl("inPageNum");
            // The page-number box shows the page as 1-based, so PageIndex 2 writes "3".
            txtTemp.Text = (gridviewOfficeSuppliesStorage.PageIndex + 1).ToString();
            this.SetPager(lang, gridviewOfficeSuppliesStorage, processOfficeSuppliesStoragesFind.ResultSet.Tables[0].Rows.Count);
            this.divNodata.Visible = false;
            return;

        }
        else
        {
            // On an empty result the grid is emptied and the no-data panel is shown.
            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            this.gridviewOfficeSuppliesStorage.DataBind();
            this.divNodata.Visible = true;
            return;
        }
    }
    /// <summary>
    /// Handles the pager's go command. The typed number is 1-based, so entering 3 asks for index 2.
    /// Non-numeric text, or any other failure, falls back to the first page, and a failure there
    /// too is ignored. The paging handler is called directly with a null sender, which it never
    /// reads.
    /// </summary>
    protected void GridViewOfficeSuppliesStorage_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtTemp = (TextBox)gridviewOfficeSuppliesStorage.BottomPagerRow.FindControl("inPageNum");
                int pageIndex = int.Parse(txtTemp.Text);
                GridViewPageEventArgs args = new GridViewPageEventArgs(pageIndex - 1);
                this.gridviewOfficeSuppliesStorage_PageIndexChanging(null, args);
            }
            catch
            {
                try
                {
                    GridViewPageEventArgs args = new GridViewPageEventArgs(0);
                    this.gridviewOfficeSuppliesStorage_PageIndexChanging(null, args);
                }
                catch { }
            }
        }
    }
}
