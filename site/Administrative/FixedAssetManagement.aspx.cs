/*
 * Code-behind for a page that searches fixed assets and lists them in a paged grid. On first load
 * it localizes every label from the session language, adds blank "no filter" entries to the
 * drop-downs, and hides or disables parts of the page according to bits in the session rights
 * value. The OK button and each page change rebuild the same query from the current filter
 * controls and run it again. The grid's columns are created in code on each bind, and the custom
 * pager controls in the bottom pager row are filled after binding. A search can run only after a
 * postback, because the grid is never bound on first load.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlTypes;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using AjaxControlToolkit;
public partial class Administrative_FixedAssetManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load; afterwards the controls keep their text, items and visibility
        // between postbacks.
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // Int16.Parse means a missing session value, a non-numeric value or one beyond the
                // Int16 range all fall back to English.
                lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)Language.en_us;
            }
            UIMessageManager _uiMsg = UIMessageManager.getInstance();
            //设定GridView的PageSize
            Setting _setting = new Setting();
            _setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind _processSettingFind = new ProcessSettingFind();
            _processSettingFind.Setting = _setting;
            _processSettingFind.GetValidSetting();

            // The page size comes from the current user's stored settings, not from the page
            // markup.
            gridviewFixedAsset.PageSize = _processSettingFind.Setting.RecordNumberPerPage;

            //界面语言设定
            lblFixedAssetManagement.Text = _uiMsg.get(lang, "common.administrative.FixedAssetManagement");
            tpFixedAssetList.HeaderText = _uiMsg.get(lang, "common.administrative.FixedAssetList");
            tpFixedAssetInfo.HeaderText = _uiMsg.get(lang, "common.administrative.FixedAssetInfo");
            tpNewFixedAsset.HeaderText = _uiMsg.get(lang, "common.administrative.NewFixedAsset");
            lblQueryConditions.Text = _uiMsg.get(lang, "common.label.QueryConditions");
            btnOK.Text = _uiMsg.get(lang, "common.button.OK");
            lblKeyword.Text = _uiMsg.get(lang, "common.label.Keyword") + _uiMsg.get(lang, "common.label.Colon");
            lblFixedAssetClassification.Text = _uiMsg.get(lang, "common.administrative.FixedAssetClassification") + _uiMsg.get(lang, "common.label.Colon");
            lblFixedAssetType.Text = _uiMsg.get(lang, "common.administrative.FixedAssetType") + _uiMsg.get(lang, "common.label.Colon");
            lblDate.Text = _uiMsg.get(lang, "common.administrative.StartUsingDate") + _uiMsg.get(lang, "common.label.Colon");

            // Each list starts with an empty item whose empty value reaches the query as "no
            // filter" for that field.
            dropFixedAssetClassification.Items.Add(new ListItem("", ""));
            dropFixedAssetType.Items.Add(new ListItem("", ""));
            // The type list stays holding only its blank item until a classification is picked and
            // its SelectedIndexChanged handler fills it.
            Functions.DropControlInitWithID(dropFixedAssetClassification, 29, lang);

            // The read-only attribute makes dates come only from the calendar extenders. Their
            // yyyy/MM/dd format is what DateTime.Parse reads back in the search handlers.
            txtStartTime.Attributes.Add("readonly", "true");
            txtEndTime.Attributes.Add("readonly", "true");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            // The end date defaults to today, so the search handlers always have an end date to
            // parse.
            txtEndTime.Text = DateTime.Now.ToString("yyyy/MM/dd");

            lblDataNotFound.Text = _uiMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;

            // With no rights value or a value of zero, the search button, two tabs and two tab
            // panels are all hidden.
            if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) == 0))
            {
                btnOK.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
                tpFixedAssetInfo.Visible = false;
                tpNewFixedAsset.Visible = false;
            }
            else
            {
                // Each check ANDs the rights value with a single-bit mask written as a base-2
                // string. A zero result means that right is absent.
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                    tpNewFixedAsset.Visible = false;

                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    // Without this right the user can't run a search or change the classification
                    // and type filters.
                    btnOK.Visible = false;
                    dropFixedAssetClassification.Enabled = false;
                    dropFixedAssetType.Enabled = false;
                }
            }
        }

    }

    protected void gridviewFixedAsset_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in the page-global variable c on hover and
            // restored on mouse-out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // DataKeys is indexed by the row's position on the current page. It holds FixedAssetID
            // only because the search handlers set DataKeyNames before binding.
            e.Row.Attributes.Add("onclick", "javascript:FixedAssetEdit('" + this.gridviewFixedAsset.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)Language.en_us;
        }
        UIMessageManager _uiMsg = UIMessageManager.getInstance();

        // The keyword is matched through FixedAssetCode. Empty drop-down values are passed through
        // unchanged.
        FixedAsset _fixedAsset = new FixedAsset();
        _fixedAsset.FixedAssetCode = txtKeyword.Text.Trim();
        _fixedAsset.FixedAssetClassification = dropFixedAssetClassification.SelectedValue;
        _fixedAsset.FixedAssetType = dropFixedAssetType.SelectedValue;

        ProcessFixedAssetsFind _processFixedAssetsFind = new ProcessFixedAssetsFind();
        _processFixedAssetsFind.FixedAsset = _fixedAsset;
        // With no start date the lower bound becomes the smallest value SQL Server's datetime type
        // accepts. The Timestamp passed to the finder differs between the two cases.
        if (string.IsNullOrEmpty(txtStartTime.Text))
        {
            _processFixedAssetsFind.StartTime = SqlDateTime.MinValue.Value;
            _processFixedAssetsFind.Timestamp = 1;
        }
        else
        {
            _processFixedAssetsFind.StartTime = DateTime.Parse(txtStartTime.Text);
            _processFixedAssetsFind.Timestamp = 4;
        }
        // Adding one day moves the bound from midnight of the chosen end day to midnight of the
        // next day, so rows from the whole end day can fall inside the range.
        _processFixedAssetsFind.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1.0);
        _processFixedAssetsFind.Invoke();

        if (_processFixedAssetsFind.IsFound)
        {
            divNodata.Visible = false;
            // The columns must be rebuilt before DataBind, because GridViewInit clears them and
            // they are not declared in markup.
            GridViewInit(_uiMsg, lang);
            gridviewFixedAsset.DataSource = _processFixedAssetsFind.ResultSet;
            gridviewFixedAsset.DataKeyNames = new string[] { "FixedAssetID" };
            gridviewFixedAsset.DataBind();
            //--Start 翻页模块
            this.SetPager(lang, gridviewFixedAsset, _processFixedAssetsFind.ResultSet.Tables[0].Rows.Count);
            //--End 翻页模块
        }
        else
        {
            // Binding with no data source set leaves the grid empty instead of showing the
            // previous results.
            gridviewFixedAsset.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Builds the grid's columns in code each time the grid is bound. It clears the old columns
    /// first, so repeated calls don't duplicate them.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewFixedAsset.Columns.Clear();

        BoundField fieldFixedAssetCode = new BoundField();
        fieldFixedAssetCode.HeaderText = uiMsg.get(lang, "common.administrative.FixedAssetCode");
        fieldFixedAssetCode.DataField = "FixedAssetCode";

        BoundField fieldFixedAssetName = new BoundField();
        fieldFixedAssetName.HeaderText = uiMsg.get(lang, "common.administrative.FixedAssetName");
        fieldFixedAssetName.DataField = "FixedAssetName";

        BoundField fieldFixedAssetClassification = new BoundField();
        fieldFixedAssetClassification.HeaderText = uiMsg.get(lang, "common.administrative.FixedAssetClassification");

        BoundField fieldFixedAssetType = new BoundField();
        fieldFixedAssetType.HeaderText = uiMsg.get(lang, "common.administrative.FixedAssetType");

        // The classification and type columns show the localized text column for the session
        // language, for example fcDataValue3 and ftDataValue3 for English. Any other language
        // value leaves both DataField properties unset.
        switch (lang)
        {
            case (int)Language.zh_cn:
                fieldFixedAssetClassification.DataField = "fcDataValue1";
                fieldFixedAssetType.DataField = "ftDataValue1";
                break;
            case (int)Language.zh_tw:
                fieldFixedAssetClassification.DataField = "fcDataValue2";
                fieldFixedAssetType.DataField = "ftDataValue2";
                break;
            case (int)Language.en_us:
                fieldFixedAssetClassification.DataField = "fcDataValue3";
                fieldFixedAssetType.DataField = "ftDataValue3";
                break;
            case (int)Language.ja_jp:
                fieldFixedAssetClassification.DataField = "fcDataValue4";
                fieldFixedAssetType.DataField = "ftDataValue4";
                break;
            case (int)Language.ko_kr:
                fieldFixedAssetClassification.DataField = "fcDataValue5";
                fieldFixedAssetType.DataField = "ftDataValue5";
                break;
        }


        BoundField fieldSpecificationModel = new BoundField();
        fieldSpecificationModel.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        fieldSpecificationModel.DataField = "SpecificationModel";

        BoundField fieldDepartmentName = new BoundField();
        fieldDepartmentName.HeaderText = uiMsg.get(lang, "common.administration.Department");
        fieldDepartmentName.DataField = "DepartmentName";

        TemplateField fieldUseSituation = new TemplateField();
        fieldUseSituation.HeaderText = uiMsg.get(lang, "common.administrative.UseSituation");
        // Template fields render their cells through GridViewItemTemplate, keyed by the named
        // field and the language.
        fieldUseSituation.ItemTemplate = new GridViewItemTemplate("UseSituation", lang);

        TemplateField fieldDateUse = new TemplateField();
        fieldDateUse.HeaderText = uiMsg.get(lang, "common.administrative.StartUsingDate");
        fieldDateUse.ItemTemplate = new GridViewItemTemplate("StartUsingDate", lang);

        BoundField fieldOriginalValue = new BoundField();
        fieldOriginalValue.HeaderText = uiMsg.get(lang, "common.administrative.OriginalValue");
        fieldOriginalValue.DataField = "OriginalValue";

        TemplateField fieldAuditStatus = new TemplateField();
        fieldAuditStatus.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        fieldAuditStatus.ItemTemplate = new GridViewItemTemplate("AuditStatus", lang);

        BoundField fieldCreateTime = new BoundField();
        fieldCreateTime.HeaderText = uiMsg.get(lang, "common.CRM.PreparedByTime");
        fieldCreateTime.DataField = "CreateTime";

        gridviewFixedAsset.Columns.Add(fieldFixedAssetCode);
        gridviewFixedAsset.Columns.Add(fieldFixedAssetName);
        gridviewFixedAsset.Columns.Add(fieldFixedAssetClassification);
        gridviewFixedAsset.Columns.Add(fieldFixedAssetType);
        gridviewFixedAsset.Columns.Add(fieldSpecificationModel);
        gridviewFixedAsset.Columns.Add(fieldDepartmentName);
        gridviewFixedAsset.Columns.Add(fieldUseSituation);

        // Columns are added in a different order from the one they were created in. Original value
        // comes before start-using date, and preparation time comes before audit status.
        gridviewFixedAsset.Columns.Add(fieldOriginalValue);
        gridviewFixedAsset.Columns.Add(fieldDateUse);

        gridviewFixedAsset.Columns.Add(fieldCreateTime);
        gridviewFixedAsset.Columns.Add(fieldAuditStatus);
    }

    protected void dropFixedAssetClassification_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing a classification reloads the type list from that classification's sub-entries.
        // The blank item is re-added first so "no filter" stays at the top. Clearing the
        // classification leaves only that blank item.
        if (!string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue))
        {
            int lang;
            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)Language.en_us;
            }
            dropFixedAssetType.Items.Clear();
            dropFixedAssetType.Items.Add(new ListItem("", ""));
            Functions.DropControlInitWithSubDictionaryID(dropFixedAssetType, dropFixedAssetClassification.SelectedValue, lang);
        }
        else
        {
            dropFixedAssetType.Items.Clear();
            dropFixedAssetType.Items.Add(new ListItem("", ""));
        }
    }

    //--Start 翻页模块
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Looks up the pager controls by ID in the bottom pager row and passes them to
        // Functions.GridViewPager. Any failure is swallowed so the page still renders, for example
        // a pager row or control that isn't there.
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

            Functions.GridViewPager(lang, gv,
                lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch { }
    }
    //--End 翻页模块
    protected void gridviewFixedAsset_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index is set before re-binding. The query is run again on every page
        // change, from whatever the filter controls hold now.
        gridviewFixedAsset.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = (int)Language.en_us;
        }
        UIMessageManager _uiMsg = UIMessageManager.getInstance();
        FixedAsset _fixedAsset = new FixedAsset();
        _fixedAsset.FixedAssetCode = txtKeyword.Text.Trim();
        _fixedAsset.FixedAssetClassification = dropFixedAssetClassification.SelectedValue;
        _fixedAsset.FixedAssetType = dropFixedAssetType.SelectedValue;

        ProcessFixedAssetsFind _processFixedAssetsFind = new ProcessFixedAssetsFind();
        _processFixedAssetsFind.FixedAsset = _fixedAsset;
        if (string.IsNullOrEmpty(txtStartTime.Text))
        {
            _processFixedAssetsFind.StartTime = SqlDateTime.MinValue.Value;
            _processFixedAssetsFind.Timestamp = 1;
        }
        else
        {
            _processFixedAssetsFind.StartTime = DateTime.Parse(txtStartTime.Text);
            _processFixedAssetsFind.Timestamp = 4;
        }
        _processFixedAssetsFind.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1.0);
        _processFixedAssetsFind.Invoke();
        if (_processFixedAssetsFind.IsFound == true)
        {
            GridViewInit(_uiMsg, lang);
            gridviewFixedAsset.DataSource = _processFixedAssetsFind.ResultSet;
            gridviewFixedAsset.DataKeyNames = new string[] { "FixedAssetID" };
            gridviewFixedAsset.DataBind();


            //--Start 翻页模块
            TextBox inPageNum = (TextBox)gridviewFixedAsset.BottomPagerRow.FindControl("inPageNum");
            // The jump box shows the page as 1-based, so PageIndex 2 is shown as 3.
            inPageNum.Text = (gridviewFixedAsset.PageIndex + 1).ToString();
            this.SetPager(lang, gridviewFixedAsset, _processFixedAssetsFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
            //--End 翻页模块
        }
        else
        {
            // When nothing is found during paging, the grid is emptied and divNodata is shown.
            lblDataNotFound.Text = _uiMsg.get(lang, "common.message.NoDataFound");
            gridviewFixedAsset.DataBind();
            divNodata.Visible = true;
        }
    }

    //--Start 翻页模块
    protected void GridViewFixedAsset_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Handles the pager's jump button. Typing 3 gives NewPageIndex 2, which is passed to the
        // page-change handler with a null sender.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txt = (TextBox)gridviewFixedAsset.BottomPagerRow.FindControl("inPageNum");
                int iNumber = int.Parse(txt.Text);
                GridViewPageEventArgs pageArgs = new GridViewPageEventArgs(iNumber - 1);
                this.gridviewFixedAsset_PageIndexChanging(null, pageArgs);
            }
            catch
            {
                // If the box holds no valid integer, or the jump itself throws, the grid falls
                // back to the first page. A failure of that retry is also swallowed.
                try
                {
                    GridViewPageEventArgs pageArgs = new GridViewPageEventArgs(0);
                    this.gridviewFixedAsset_PageIndexChanging(null, pageArgs);
                }
                catch
                {
                }
            }
        }
    }
    //--End 翻页模块
}
