/*
 * Builds a localized search page for business events: the first load fills labels, the date range,
 * the activity-type drop-down and control visibility from session rights, and later postbacks run
 * the search and bind the result to a paged grid. Each handler reads the language from the session
 * and falls back to 3 when it is missing or unparsable. The OK button and page changes both
 * rebuild the query from the current form values and run it again, because the grid's data is not
 * kept between requests. The page-jump command goes through the same paging handler. GridViewInit
 * runs before each DataBind because it recreates the columns, and SetPager runs after binding
 * because it reads the pager row that binding creates.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;

public partial class CRM_BusinessEventList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)  
    {
        // Labels, dates and the drop-down are filled only on the first request; view state carries
        // them across postbacks, and refilling would reset the user's choices.
        if (!IsPostBack)
        {
            int iLang = 0;
            try
            {
                // A missing session entry throws a null reference and a non-numeric one throws a
                // format error; both land in the catch.
                iLang = short.Parse(Session["oaCurrentLanguage"].ToString()); 
            }
            catch (Exception)
            {
                iLang = 3; 
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            FenlaNor.Common.Setting objSetting = new FenlaNor.Common.Setting();
            // The user's stored settings supply the grid's rows per page and the default search
            // range used below.
            objSetting.EndUserID = Session["oaUserID"].ToString();

            ProcessSettingFind settingFind = new ProcessSettingFind();
            settingFind.Setting = objSetting;
            settingFind.GetValidSetting();

            gridviewCommon.PageSize = settingFind.Setting.RecordNumberPerPage;

            //page info
            lblBusinessEvents.Text = uiMsg.get(iLang, "common.CRM.NewBusinessEvents");
            lblBusinessEventList.Text = uiMsg.get(iLang, "common.CRM.BusinessEventList");
            lblCreatingSalesOrder.Text = uiMsg.get(iLang, "common.CRM.CreatingSalesOrder");
            lblSalesOrderList.Text = uiMsg.get(iLang, "common.CRM.SalesOrderList");
            lblQueryConditions.Text = uiMsg.get(iLang, "common.label.QueryConditions");

            lblCustomer.Text = uiMsg.get(iLang, "common.CRM.Customer") + uiMsg.get(iLang, "common.label.Colon");
            txtCustomer.ToolTip = uiMsg.get(iLang, "common.CRM.CustomerName") + "/" + uiMsg.get(iLang, "common.CRM.CustomerNumber") + "/" + uiMsg.get(iLang, "common.CRM.Abbreviation"); 
            lblActivitiesBy.Text = uiMsg.get(iLang, "common.CRM.ActivitiesBy");
            lblDate.Text = uiMsg.get(iLang, "common.label.Date") + uiMsg.get(iLang, "common.label.Colon");
            //获取时间当前时间的系统设置参数后，起始时间
            txtStartTime.Attributes.Add("readonly", "true");
            // Example: if DefaultSearchDateRange is 30, the start box shows today's date minus 30
            // days and the end box shows today.
            txtStartTime.Text = System.DateTime.Now.Date.AddDays(-settingFind.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
            // The boxes are read-only, so values arrive through the calendar extenders, whose
            // format matches the text that the search later reads with DateTime.Parse.
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = System.DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";

            btnOK.Text = uiMsg.get(iLang, "common.button.OK");
            lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");

            //填充获取类别
            dropActivitiesBy.Items.Add(new ListItem("", ""));
            // Loads the dictionary entries of type 8 in the current language; the blank item added
            // first stays selected by default, so an untouched list submits an empty
            // ActivityPattern.
            ProcessDataDictionaryFind ddFind = new ProcessDataDictionaryFind();
            FenlaNor.Common.DataDictionary dataDict = new FenlaNor.Common.DataDictionary();
            dataDict.DataType = 8;
            ddFind.DataDictionary = dataDict;
            ddFind.LanguageSerial = iLang;
            ddFind.Invoke();
            if (ddFind.IsFound == true)
            {
                for (int i = 0; i < ddFind.DataIDList.Count; i++)
                {
                    // DataValueList and DataIDList are paired by index: the value is the visible
                    // text and the ID is the submitted value.
                    ListItem lst = new ListItem(ddFind.DataValueList[i].ToString(), ddFind.DataIDList[i].ToString());
                    dropActivitiesBy.Items.Add(lst);
                }
            }

            //权限处理
            String sCRRight = String.Empty;
            String sCRRight2 = String.Empty;
            // A missing right, or one that parses to zero, becomes a string of zeros, which
            // int.Parse reads as 0, so later checks always have a number to parse.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                sCRRight = "000000000000000000000000000000";
            }
            else
            {
                sCRRight = Session["CRRight"].ToString();  
            }
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                sCRRight2 = "000000000000000000000000000000"; 
            }
            else
            {
                sCRRight2 = Session["CRRight2"].ToString();
            }

            // With both rights at zero, searching, the activity filter and both tabs are all
            // withdrawn.
            if (int.Parse(sCRRight) == 0 && int.Parse(sCRRight2) == 0)
            {
                btnOK.Visible = false;
                dropActivitiesBy.Enabled = false;
                tag3.Visible = false;
                tag4.Visible = false;
            }
            else
            {
                // Each mask comes from Convert.ToInt32 with base 2 and has one set bit; search
                // stays available if CRRight has its bit or CRRight2 has its bit.
                if ((int.Parse(sCRRight) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight2) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                {
                    btnOK.Visible = false;
                    dropActivitiesBy.Enabled = false;
                }
                // tag3 depends on a single bit of CRRight alone.
                if ((int.Parse(sCRRight) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                // tag4 stays visible if any one of seven adjacent bits of CRRight is set; it is
                // hidden only when all seven are clear.
                if ((int.Parse(sCRRight) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0 &&
                    (int.Parse(sCRRight) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0 )
                {
                    tag4.Visible = false;
                }
            }        
        }

        // Runs on every request, postbacks included, so pressing Enter in the form fires the
        // search and the cursor returns to the customer box.
        this.Form.DefaultButton = this.btnOK.UniqueID;
        txtCustomer.Focus();
    }

    /// <summary>
    /// Builds the search criteria from the form, runs the query and either binds the first page of
    /// results or shows the no-data panel.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    { 
        int iLang = 0;
        try
        {
            iLang = short.Parse(Session["oaCurrentLanguage"].ToString()); 
        }
        catch (Exception)
        {
            iLang = 3; 
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessBusinessEventsFind processFind = new ProcessBusinessEventsFind();

        FenlaNor.Common.BusinessEvent objEvent = new FenlaNor.Common.BusinessEvent();
        objEvent.ActivityPattern = dropActivitiesBy.SelectedValue;
        objEvent.StartTime = DateTime.Parse(txtStartTime.Text);
        // The end date parses to midnight, so adding a day moves the bound to the start of the
        // next day and keeps events during the chosen end date in range.
        objEvent.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);
        FenlaNor.Common.Customer objCustomer = new FenlaNor.Common.Customer();
        objCustomer.CustomerName = txtCustomer.Text; 

        // The customer criteria are marked as client and not supplier, alongside the typed name.
        objCustomer.IsClient = true;
        objCustomer.IsSupplier = false;

        processFind.BusinessEvent = objEvent;
        processFind.Customer = objCustomer;

        processFind.Invoke();
        if (processFind.IsFound == true)
        {
            divNodata.Visible = false; 
            //初始化表头
            GridViewInit(uiMsg, iLang);

            gridviewCommon.DataSource = processFind.ResultSet;
            // EventID becomes the row key, the same field each row's click handler passes to the
            // client script.
            gridviewCommon.DataKeyNames = new string[] { "EventID" };
            gridviewCommon.DataBind();
            // The total row count from the first table feeds the pager's record and page display.
            SetPager(iLang, gridviewCommon, processFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // No data source is set on this request, so binding leaves the grid empty before the
            // no-data panel is shown.
            gridviewCommon.DataBind(); 
            divNodata.Visible = true; 
        }
    }

    #region  GridView初始化

    /// <summary>
    /// Columns are cleared first so repeated searches and page changes do not stack duplicate
    /// columns.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewCommon.Columns.Clear();
        BoundField bfCustomerName = new BoundField();
        bfCustomerName.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        bfCustomerName.DataField = "CustomerName";
        BoundField bfEventTopic = new BoundField();
        bfEventTopic.HeaderText = uiMsg.get(lang, "common.CRM.EventTopic");
        bfEventTopic.DataField = "EventTopic";
        BoundField bfPrimaryContacts = new BoundField();
        bfPrimaryContacts.HeaderText = uiMsg.get(lang, "common.CRM.PrimaryContacts");
        bfPrimaryContacts.DataField = "PrimaryContact";
        BoundField bfActivitiesBy = new BoundField();
        bfActivitiesBy.HeaderText = uiMsg.get(lang, "common.CRM.ActivitiesBys");
        // The activity column reads the per-language field, for example apDataValue3 for language
        // 3; a language outside 1 to 5 leaves its DataField unset.
        switch (lang)
        {
            case 1:
                bfActivitiesBy.DataField = "apDataValue1";
                break;
            case 2:
                bfActivitiesBy.DataField = "apDataValue2";
                break;
            case 3:
                bfActivitiesBy.DataField = "apDataValue3";
                break;
            case 4:
                bfActivitiesBy.DataField = "apDataValue4";
                break;
            case 5:
                bfActivitiesBy.DataField = "apDataValue5";
                break;
            default:
                break;
        }
        BoundField bfCreator = new BoundField();
        bfCreator.HeaderText = uiMsg.get(lang, "common.workflow.Creator");
        bfCreator.DataField = "CreatorName";
        BoundField bfCreateTime = new BoundField();
        bfCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bfCreateTime.DataField = "CreateTime";

        gridviewCommon.Columns.Add(bfCustomerName);
        gridviewCommon.Columns.Add(bfEventTopic);
        gridviewCommon.Columns.Add(bfPrimaryContacts);
        gridviewCommon.Columns.Add(bfActivitiesBy);
        gridviewCommon.Columns.Add(bfCreator);
        gridviewCommon.Columns.Add(bfCreateTime);
    }
    #endregion

    #region  GridView分页

    /// <summary>
    /// Finds the controls in the grid's pager template and hands them, with the row count, to
    /// Functions.GridViewPager.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            // When the grid has only one page there is no pager row, so this access throws; the
            // empty catch then leaves the pager untouched.
            Label lblTotal = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPageCount = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton btnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton btnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton btnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton btnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;

            Functions.GridViewPager(lang, gv, lblTotal, lblPageCount, btnFirst, btnPrev, btnNext, btnLast, lblJump, btnGo, iRowCount);
        }
        catch
        { }
    }
    #endregion

    /// <summary>
    /// Fires once per row and adds the hover and click handlers to the data row being bound.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows get no handlers; only data rows do.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current colour is saved into the script variable c so mouseout can restore
            // it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls the page's client-side EventEdit function with that row's
            // EventID.
            e.Row.Attributes.Add("onclick", "javascript:EventEdit('" + DataBinder.Eval(e.Row.DataItem, "EventID") + "')");
        }
    }

    /// <summary>
    /// Sets the new page index first, then queries again with the same criteria as the OK button,
    /// because the results are not stored between postbacks.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        //重置当前页码
        gridviewCommon.PageIndex = e.NewPageIndex;

        int iLang = 0;
        try
        {
            iLang = short.Parse(Session["oaCurrentLanguage"].ToString()); 
        }
        catch (Exception)
        {
            iLang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessBusinessEventsFind processFind = new ProcessBusinessEventsFind();

        FenlaNor.Common.BusinessEvent objEvent = new FenlaNor.Common.BusinessEvent();
        objEvent.ActivityPattern = dropActivitiesBy.SelectedValue;
        objEvent.StartTime = DateTime.Parse(txtStartTime.Text);
        objEvent.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);
        FenlaNor.Common.Customer objCustomer = new FenlaNor.Common.Customer();
        objCustomer.CustomerName = txtCustomer.Text; 

        objCustomer.IsClient = true;
        objCustomer.IsSupplier = false;

        processFind.BusinessEvent = objEvent;
        processFind.Customer = objCustomer;
        processFind.Invoke();
        if (processFind.IsFound == true)
        {
            //初始化表头
            GridViewInit(uiMsg, iLang);

            gridviewCommon.DataSource = processFind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "EventID" };
            gridviewCommon.DataBind();
            // The pager row exists only when results span more than one page; its jump box is set
            // to the 1-based page number, so index 2 shows 3.
            if (gridviewCommon.BottomPagerRow != null)
            {
                TextBox txtInPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                txtInPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            }
            SetPager(iLang, gridviewCommon, processFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found, only the message text is reset; the grid is not rebound.
            lblDataNotFound.Text = uiMsg.get(iLang, "common.message.NoDataFound");
        }
    }

    /// <summary>
    /// Handles the pager's go button by treating the typed page number as a page change.
    /// </summary>
    protected void gridviewCommon_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {

                TextBox txtInPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // Example: typing 3 gives page index 2; a blank or non-numeric entry throws and
                // falls through to the catch.
                int iInPageNum = int.Parse(txtInPageNum.Text);
                GridViewPageEventArgs args = new GridViewPageEventArgs(iInPageNum - 1);
                gridviewCommon_PageIndexChanging(null, args);
            }
            catch
            { try
              {
                  // After a failed jump the grid returns to the first page, and any further error
                  // is ignored.
                  GridViewPageEventArgs args = new GridViewPageEventArgs(0);
                  gridviewCommon_PageIndexChanging(null, args);
              }
              catch
              { }
            }
        }
    }
}
