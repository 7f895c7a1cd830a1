/*
 * Lists notices visible to the session user, with optional filtering by keyword and notice type,
 * on a paged grid. The first load sets the page size from the user's stored settings, localizes
 * labels, fills the type dropdown and copies any "id" query value into a hidden textbox. The OK
 * button and page changes both rebuild a Notice filter from the keyword box and dropdown, run
 * ProcessNoticesView for the session user, rebuild the grid columns, bind the result and then set
 * up the pager. The "go" row command routes a typed page number through the page-change handler,
 * falling back to the first page. Each handler reads the language from Session and falls back to
 * Traditional Chinese on any failure.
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
using System.Data.SqlClient;
using FenlaNor.BusinessLogic;
using FenlaNor.CommonConstant;
using FenlaNor.Common;


public partial class Administrative_NoticeList : System.Web.UI.Page
{
    #region Properties

    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)(Context.ApplicationInstance); }
    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)(this.Context.Profile); }
    }
    #endregion
    #region Page event handlers


    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            //如果获取不到Session中存储的语言种类，就认定语言种类是（3）。
            int iLangNo;
            try
            {
                // A missing session value makes ToString throw, and a non-numeric or out-of-range
                // value makes Convert.ToInt16 throw; the catch handles both.
                iLangNo = Convert.ToInt16(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLangNo = (int)Locale.TradChinese;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            Setting setting = new Setting();
            // Requires Session["oaUserID"] to be set, because ToString is called on it with no
            // fallback.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSetting = new ProcessSettingFind();
            processSetting.Setting = setting;
            processSetting.GetValidSetting();
            // The page size comes from the user's setting and must be set before any bind so the
            // grid splits rows into pages of that size.
            this.gridviewNotice.PageSize = processSetting.Setting.RecordNumberPerPage;
            
            //设置多语言
            lblNewNotice.Text = uiMsg.get(iLangNo, "common.administrative.Notice");
            tpNoticeList.HeaderText = uiMsg.get(iLangNo, "common.administrative.NoticeList");
            tpNoticeInfo.HeaderText = uiMsg.get(iLangNo, "common.administrative.NoticeInfo");
            lblDataNotFound.Text = uiMsg.get(iLangNo, "common.message.NoDataFound");
            lblQueryConditions.Text = uiMsg.get(iLangNo, "common.label.QueryConditions");
            btnOK.Text = uiMsg.get(iLangNo, "common.button.OK");
            lblKeywords.Text = uiMsg.get(iLangNo, "common.label.Keyword") + uiMsg.get(iLangNo, "common.label.Colon");
            txtKeywords.ToolTip = uiMsg.get(iLangNo, "common.administrative.NoticeTitle") + "/" + uiMsg.get(iLangNo, "common.workflow.Creator");
            lblNoticeType.Text = uiMsg.get(iLangNo, "common.administrative.NoticeTitle") + uiMsg.get(iLangNo, "common.label.Colon");


            //查询条件二级编码下拉框绑定
            Functions.DropControlInitWithID(dropNoticeType, (int)DataDictionaryTypes.NoticeType, iLangNo);
            // Puts an empty entry first so the dropdown starts with no notice type chosen.
            dropNoticeType.Items.Insert(0, new ListItem("", ""));


            //设置默认参数
            divNodata.Visible = true;
            // display:none hides the box but still renders it, unlike Visible=false, so its value
            // stays in the HTML and posts back.
            txtNoticeID.Attributes.Add("style", "display:none");
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                txtNoticeID.Text = Request.QueryString["id"];
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Skips the query when any validator on the page has failed.
        if (IsValid)
        {
            //获取用户当前语言
            int iLangNo;
            try
            {
                iLangNo = Convert.ToInt16(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLangNo = (int)Locale.TradChinese;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //查询
            Notice notice = new Notice();
            notice.NoticeTitle = txtKeywords.Text.Trim();
            notice.NoticeType = dropNoticeType.SelectedValue;

            ProcessNoticesView processNotice = new ProcessNoticesView();

            processNotice.Notice = notice;
            processNotice.CurrentUserID = Session["oaUserID"].ToString();
            processNotice.Invoke();

            if (processNotice.IsFound)
            {
                

                divNodata.Visible = false;

                // GridViewInit clears the columns before adding them, so calling it before every
                // bind never stacks duplicate columns.
                GridViewInit(uiMsg, iLangNo);         //表格初始化

                gridviewNotice.DataSource = processNotice.ResultSet;
                // RowDataBound reads DataKeys[RowIndex], so the key name must be set before
                // DataBind.
                gridviewNotice.DataKeyNames = new string[] { "NoticeID" };
                gridviewNotice.DataBind();

                // The total row count from the first result table goes to the pager.
                // BottomPagerRow exists only after DataBind, so this call must follow it.
                SetPager(iLangNo, gridviewNotice, processNotice.ResultSet.Tables[0].Rows.Count);  //设置分页控件
            }
            else
            {
                gridviewNotice.DataBind();

                divNodata.Visible = true;
            }
        }
    }

    /// <summary>
    /// Builds four columns in display order: localized notice type, title template, creator name
    /// and creation time.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {

        gridviewNotice.Columns.Clear();

        BoundField borInfoType = new BoundField();
        borInfoType.HeaderText = uiMsg.get(lang, "common.administrative.NoticeType");
        // Chooses the type-name column for the language. For example, Locale.TradChinese binds
        // DataValue3. A language value outside these five cases leaves DataField unset.
        switch (lang)
        {
            case (int)Locale.English:
                borInfoType.DataField = "DataValue1";
                break;
            case (int)Locale.SimpChinese:
                borInfoType.DataField = "DataValue2";
                break;
            case (int)Locale.TradChinese:
                borInfoType.DataField = "DataValue3";
                break;
            case (int)Locale.Hongkong:
                borInfoType.DataField = "DataValue4";
                break;
            case (int)Locale.Japanese:
                borInfoType.DataField = "DataValue5";
                break;
        }

        TemplateField tmpInfoTitle = new TemplateField();
        tmpInfoTitle.HeaderText = uiMsg.get(lang, "common.administrative.NoticeTitle");
        // The title cell is rendered by GridViewItemTemplate from the NoticeTitle field, using the
        // current language.
        tmpInfoTitle.ItemTemplate = new GridViewItemTemplate("NoticeTitle", lang);

        BoundField borCreatorName = new BoundField();
        borCreatorName.HeaderText = uiMsg.get(lang, "common.workflow.Creator");
        borCreatorName.DataField = "CreatorName";

        BoundField borCreateTime = new BoundField();
        borCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        borCreateTime.DataField = "CreateTime";

        gridviewNotice.Columns.Add(borInfoType);
        gridviewNotice.Columns.Add(tmpInfoTitle);
        gridviewNotice.Columns.Add(borCreatorName);
        gridviewNotice.Columns.Add(borCreateTime);
    }

    protected void gridviewNotice_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows get the scripts; header, footer and pager rows are skipped.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Stores the row's current background in the script variable c on mouseover so that
            // mouseout can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Passes the row's NoticeID key, wrapped in single quotes, to the page script function
            // NoticeView.
            e.Row.Attributes.Add("onclick", "javascript:NoticeView('" + gridviewNotice.DataKeys[e.Row.RowIndex].Value + "')");
        }

    }
    /// <summary>
    /// 设置分页信息
    /// </summary>
    /// <param name="lang"></param>
    /// <param name="gv"></param>
    /// <param name="iRowCount"></param>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // When the grid has no bottom pager row, BottomPagerRow is null and FindControl throws.
        // The empty catch then leaves the pager unset.
        try
        {
            // Each pager control is located by its ID inside the bottom pager row.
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
        { }
    }

    protected void gridviewNotice_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before binding so that DataBind shows the requested page. For example,
        // NewPageIndex 2 shows the third page.
        gridviewNotice.PageIndex = e.NewPageIndex;

        //查询
        //获取用户当前语言
        int iLangNo;
        try
        {
            // Each postback repeats the whole query because the grid's DataSource is not kept
            // between requests.
            iLangNo = Convert.ToInt16(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLangNo = (int)Locale.TradChinese;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();


        Notice notice = new Notice();
        // The filter is rebuilt from the current keyword and dropdown values, so edits made since
        // the last OK click apply here too.
        notice.NoticeTitle = txtKeywords.Text.Trim();
        notice.NoticeType = dropNoticeType.SelectedValue;

        ProcessNoticesView processNotice = new ProcessNoticesView();

        processNotice.Notice = notice;
        processNotice.CurrentUserID = Session["oaUserID"].ToString();
        processNotice.Invoke();

        if (processNotice.IsFound)
        {
            GridViewInit(uiMsg, iLangNo);         //表格初始化

            gridviewNotice.DataSource = processNotice.ResultSet;
            gridviewNotice.DataKeyNames = new string[] { "NoticeID" };
            gridviewNotice.DataBind();

            TextBox inPageNum = (TextBox)gridviewNotice.BottomPagerRow.FindControl("inPageNum");
            // Shows the page number 1-based. For example, PageIndex 2 displays 3.
            inPageNum.Text = (gridviewNotice.PageIndex + 1).ToString();

            // This call comes after DataBind and after the page box is filled, for the same reason
            // as the OK handler's pager setup.
            SetPager(iLangNo, gridviewNotice, processNotice.ResultSet.Tables[0].Rows.Count);  //设置分页控件

            divNodata.Visible = false;
        }
        else
        {
            // When nothing matches, the grid is emptied and the no-data panel is shown.
            lblDataNotFound.Text = uiMsg.get(iLangNo, "common.message.NoDataFound");
            gridviewNotice.DataBind();
            divNodata.Visible = true;

        }
    }
    #endregion
    /// <summary>
    /// Handles the pager's "go" command, which jumps to the page number typed in inPageNum.
    /// </summary>
    protected void GridViewNotice_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {

            try
            {
                TextBox inPageNum = (TextBox)gridviewNotice.BottomPagerRow.FindControl("inPageNum");//获取编辑模板控件
                // int.Parse throws on empty or non-numeric text, and the outer catch then jumps to
                // the first page.
                int pageNum = int.Parse(inPageNum.Text);

                // Converts the typed 1-based number to the grid's zero-based index. For example,
                // typing 5 requests index 4.
                GridViewPageEventArgs gp = new GridViewPageEventArgs(pageNum - 1);
                // Calls the page-change handler directly instead of raising the event. Passing
                // null as the sender works because that handler never reads it.
                this.gridviewNotice_PageIndexChanging(null, gp);
            }
            catch
            {
                try
                {
                    // Falls back to the first page. Any failure on this path is swallowed by the
                    // inner empty catch.
                    GridViewPageEventArgs gp = new GridViewPageEventArgs(0);
                    this.gridviewNotice_PageIndexChanging(null, gp);
                }
                catch
                { }
            }

        }
    }
}
