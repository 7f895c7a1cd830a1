/*
 * Shows a paged, searchable list of either customers or suppliers, chosen by the "type" query
 * value (1 or 2). The "id" query value can narrow the list to one customer or supplier type; "0"
 * means all. The first request only sets page size, labels and title. The grid is filled when the
 * OK button posts back: that handler builds a Customer filter from the query string, runs
 * ProcessCustomerFind with the trimmed keyword, rebuilds the grid columns and binds the result
 * set. Paging and the pager's jump box rerun the same query for the new page index, since no
 * result set is kept between requests, and each of these data paths first checks CanViewCustomers
 * against two rights values held in session.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class CRM_CustomersList : System.Web.UI.Page
{
    /// <summary>
    /// Work runs only on the first request. Labels and page size set here are not set again on
    /// postback, and the handlers below reset only the title.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            int lang;
            // The session language is parsed as a short and widened to int. A missing entry, a
            // non-numeric value or one outside short range all fall back to language 3.
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //Row Per Page
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            // The session must hold oaUserID. The settings lookup for that user supplies
            // RecordNumberPerPage, which becomes the grid's PageSize, so one page shows that many
            // rows.
            setting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind settingProcess = new FenlaNor.BusinessLogic.ProcessSettingFind();
            settingProcess.Setting = setting;
            settingProcess.GetValidSetting();
            gridviewCustomer.PageSize = settingProcess.Setting.RecordNumberPerPage;

            // Prepare UI Text
            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            lblKeywords.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            // The tooltip joins five localized captions with slashes, naming the fields the
            // keyword box is described as matching.
            txtKeywords.ToolTip = uiMsg.get(lang, "common.label.Name") + "/" + uiMsg.get(lang, "common.CRM.Abbreviation") + "/" + uiMsg.get(lang, "common.administration.Phone")
                + "/" + uiMsg.get(lang, "common.administration.States") + "/" + uiMsg.get(lang, "common.administration.Citys");

            // Load Data
            FenlaNor.BusinessLogic.ProcessCustomerFind customerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
            FenlaNor.Common.Customer customer = new FenlaNor.Common.Customer();
            // An id of "0" clears both type filters, so every record of the chosen kind is listed.
            // Any other id filters by customer type (type 1) or supplier type (type 2). A type
            // other than 1 or 2 leaves the flags and title unset, and a missing or non-numeric
            // type makes int.Parse throw.
            if (Request.QueryString["id"] == "0")
            {
                customer.CustomerTypeID = "";
                customer.SupplierTypeID = "";
                if (int.Parse(Request.QueryString["type"]) == 1)
                {
                    customer.IsClient = true;
                    customer.IsSupplier = false;
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");
                }
                else if (int.Parse(Request.QueryString["type"]) == 2)
                {
                    customer.IsClient = false;
                    customer.IsSupplier = true;
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");
                }
            }
            else
            {
                if (int.Parse(Request.QueryString["type"]) == 1)
                {
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");
                    customer.CustomerTypeID = Request.QueryString["id"];
                    customer.SupplierTypeID = "";
                    customer.IsClient = true;
                    customer.IsSupplier = false;
                }
                else if (int.Parse(Request.QueryString["type"]) == 2)
                {
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");
                    customer.CustomerTypeID = "";
                    customer.SupplierTypeID = Request.QueryString["id"];
                    customer.IsClient = false;
                    customer.IsSupplier = true;
                }
            }

            // Without view rights the OK button is hidden and the no-permission text fills the
            // result label. btnOK_Click checks the rights again before querying.
            if (!CanViewCustomers())
            {
                lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoViewPermission");
                btnOK.Visible = false;
            }
        }
    }
    /// <summary>
    /// Grants viewing if at least one of two session rights values has its tested bit set. Each
    /// value is parsed from its session string as a decimal integer and ANDed with a mask built
    /// from a 30-digit base-2 string holding a single 1, so only that one bit counts. The method
    /// returns false only when both tests give zero.
    /// </summary>
    private bool CanViewCustomers()
    {
        string str;
        string str1;
        // A missing or zero CRRight is replaced by a fixed default string before the mask test. A
        // present but non-numeric value makes int.Parse throw, as it does for CRRight2 below.
        if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
        {
            str = "000000000000000000000000000000";
        }
        else
        {
            str = Session["CRRight"].ToString();
        }
        if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
        {
            str1 = "000000000000000000000000000000";
        }
        else
        {
            str1 = Session["CRRight2"].ToString();
        }
        // Example: the first mask's 1 is the fourth of 30 digits, so bit 26, value 67108864. A
        // CRRight of 67108864 passes on its own. A CRRight of 1, combined with a CRRight2 that
        // lacks the second mask's bit, fails both tests and returns false.
        return !((int.Parse(str) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0 &&
            (int.Parse(str1) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0);
    }
    /// <summary>
    /// Header, footer and pager rows are skipped, so the hover effect applies only to data rows.
    /// </summary>
    protected void gridviewCustomer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Each data row gets its own attributes as it is bound.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The mouseover script saves the row's current background in a page-level script
            // variable c before highlighting, and the mouseout script restores from c. The pair
            // only works in that order, and c is shared by all rows.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
    /// <summary>
    /// Rebuilds every grid column from scratch each time results are bound; clearing first keeps
    /// repeated searches and page changes from stacking duplicate columns. Captions come from uiMsg
    /// in language lang, and the type query value decides the captions and which type columns
    /// appear.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewCustomer.Columns.Clear();
        BoundField boundFieldCustomerCode = new BoundField();
        boundFieldCustomerCode.DataField = "CustomerCode";
        BoundField boundFieldCustomerName = new BoundField();
        boundFieldCustomerName.DataField = "CustomerName";
        BoundField boundFieldCustomerType = new BoundField();
        boundFieldCustomerType.HeaderText = uiMsg.get(lang, "common.CRM.CustomerTypes");
        BoundField boundFieldCustomerRate = new BoundField();
        boundFieldCustomerRate.HeaderText = uiMsg.get(lang, "common.CRM.CustomerRatings");
        BoundField boundFieldSupplierType = new BoundField();
        boundFieldSupplierType.HeaderText = uiMsg.get(lang, "common.CRM.SupplierTypes");

        if (Request.QueryString["type"].ToString() == 1.ToString())
        {
            boundFieldCustomerCode.HeaderText = uiMsg.get(lang, "common.CRM.CustomerNumber");
            boundFieldCustomerName.HeaderText = uiMsg.get(lang, "common.CRM.CustomerName");
        }
        else if (Request.QueryString["type"].ToString() == 2.ToString())
        {
            boundFieldCustomerCode.HeaderText = uiMsg.get(lang, "common.CRM.SupplierNumber");
            boundFieldCustomerName.HeaderText = uiMsg.get(lang, "common.CRM.SupplierName");
        }
        // The type and rating columns bind to language-specific fields whose suffix is the
        // language number. For example, lang 3 binds ctDataValue3, ccDataValue3 and stDataValue3.
        // A lang outside 1 to 5 leaves those three DataField values unset.
        switch (lang)
        {
            case 1:
                boundFieldCustomerType.DataField = "ctDataValue1";
                boundFieldCustomerRate.DataField = "ccDataValue1";
                boundFieldSupplierType.DataField = "stDataValue1";
                break;
            case 2:
                boundFieldCustomerType.DataField = "ctDataValue2";
                boundFieldCustomerRate.DataField = "ccDataValue2";
                boundFieldSupplierType.DataField = "stDataValue2";
                break;
            case 3:
                boundFieldCustomerType.DataField = "ctDataValue3";
                boundFieldCustomerRate.DataField = "ccDataValue3";
                boundFieldSupplierType.DataField = "stDataValue3";
                break;
            case 4:
                boundFieldCustomerType.DataField = "ctDataValue4";
                boundFieldCustomerRate.DataField = "ccDataValue4";
                boundFieldSupplierType.DataField = "stDataValue4";
                break;
            case 5:
                boundFieldCustomerType.DataField = "ctDataValue5";
                boundFieldCustomerRate.DataField = "ccDataValue5";
                boundFieldSupplierType.DataField = "stDataValue5";
                break;
        }
        BoundField boundFieldPhone = new BoundField();
        boundFieldPhone.HeaderText = uiMsg.get(lang, "common.administration.Phone");
        boundFieldPhone.DataField = "Phone";
        BoundField boundFieldFax = new BoundField();
        boundFieldFax.HeaderText = uiMsg.get(lang, "common.administration.Faxs");
        boundFieldFax.DataField = "Fax";
        BoundField boundFieldState = new BoundField();
        boundFieldState.HeaderText = uiMsg.get(lang, "common.administration.States");
        boundFieldState.DataField = "State";
        BoundField boundFieldCity = new BoundField();
        boundFieldCity.HeaderText = uiMsg.get(lang, "common.administration.Citys");
        boundFieldCity.DataField = "City";
        TemplateField boundFieldCreateTime = new TemplateField();
        boundFieldCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        // The creation time and action columns use GridViewItemTemplate instances rather than
        // plain bound fields. The action template also receives the numeric type from the query
        // string.
        boundFieldCreateTime.ItemTemplate = new GridViewItemTemplate("CreateDateValue", lang);
        TemplateField boundFieldAction = new TemplateField();
        boundFieldAction.HeaderText = uiMsg.get(lang, "common.label.Action");
        boundFieldAction.ItemTemplate = new GridViewItemTemplate("CustomerEdit", lang, int.Parse(Request.QueryString["type"]));
        BoundField boundFieldAbbreviation = new BoundField();
        boundFieldAbbreviation.HeaderText = uiMsg.get(lang, "common.CRM.Abbreviation");
        boundFieldAbbreviation.DataField = "NameAbbreviation";
        // Final column order is code, name, abbreviation, then customer type and rating for type 1
        // or supplier type for type 2, then phone, fax, state, city, creation time and action. A
        // customer list thus has eleven columns and a supplier list ten.
        gridviewCustomer.Columns.Add(boundFieldCustomerCode);
        gridviewCustomer.Columns.Add(boundFieldCustomerName);
        gridviewCustomer.Columns.Add(boundFieldAbbreviation);
        if (Request.QueryString["type"].ToString() == 1.ToString())
        {
            gridviewCustomer.Columns.Add(boundFieldCustomerType);
            gridviewCustomer.Columns.Add(boundFieldCustomerRate);
        }
        else if (Request.QueryString["type"].ToString() == 2.ToString())
        {
            gridviewCustomer.Columns.Add(boundFieldSupplierType);
        }
        gridviewCustomer.Columns.Add(boundFieldPhone);
        gridviewCustomer.Columns.Add(boundFieldFax);
        gridviewCustomer.Columns.Add(boundFieldState);
        gridviewCustomer.Columns.Add(boundFieldCity);
        gridviewCustomer.Columns.Add(boundFieldCreateTime);
        gridviewCustomer.Columns.Add(boundFieldAction);

    }

    /// <summary>
    /// Requires valid page input and view rights, both checked again on this request before any
    /// data is loaded.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (Page.IsValid && CanViewCustomers())
        {
            int lang;
            try
            {
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            FenlaNor.BusinessLogic.ProcessCustomerFind customerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
            FenlaNor.Common.Customer customer = new FenlaNor.Common.Customer();
            // The filter is built the same way as in Page_Load and
            // gridviewCustomer_PageIndexChanging. The copies must stay in step so that search and
            // paging query the same set.
            if (Request.QueryString["id"] == "0")
            {
                customer.CustomerTypeID = "";
                customer.SupplierTypeID = "";
                if (int.Parse(Request.QueryString["type"]) == 1)
                {
                    customer.IsClient = true;
                    customer.IsSupplier = false;
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");
                }
                else if (int.Parse(Request.QueryString["type"]) == 2)
                {
                    customer.IsClient = false;
                    customer.IsSupplier = true;
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");
                }
            }
            else
            {
                if (int.Parse(Request.QueryString["type"]) == 1)
                {
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");
                    customer.CustomerTypeID = Request.QueryString["id"];
                    customer.SupplierTypeID = "";
                    customer.IsClient = true;
                    customer.IsSupplier = false;
                }
                else if (int.Parse(Request.QueryString["type"]) == 2)
                {
                    lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");
                    customer.CustomerTypeID = "";
                    customer.SupplierTypeID = Request.QueryString["id"];
                    customer.IsClient = false;
                    customer.IsSupplier = true;
                }
            }
            // The keyword is trimmed so leading or trailing spaces do not change the match. Both
            // the filter and the keyword must be set before Invoke runs the search.
            customerFind.Customer = customer;
            customerFind.Keyword = txtKeywords.Text.Trim();
            customerFind.Invoke();

            if (customerFind.IsCustomerFound)
            {
                divNodata.Visible = false;
                // Columns are rebuilt before DataSource and DataBind so the bind uses them, and
                // DataKeyNames exposes CustomerID for each row. The pager is set after DataBind
                // because the pager row exists only once the grid is bound. Its total is the row
                // count of the first table in ResultSet.
                GridViewInit(uiMsg, lang);
                gridviewCustomer.DataSource = customerFind.ResultSet;
                gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
                gridviewCustomer.DataBind();
         
                SetPager(lang, gridviewCustomer, customerFind.ResultSet.Tables[0].Rows.Count);

            }
            else
            {
                // When nothing is found the grid is emptied and the no-data area is shown again.
                divNodata.Visible = true;
                gridviewCustomer.DataSource = null;
                gridviewCustomer.DataBind();
                lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            }
        }
    }
    /// <summary>
    /// Finds the pager template's labels, links, go button and jump label by ID in the bottom pager
    /// row, then passes them with the total row count to Functions.GridViewPager. Any exception,
    /// such as when no pager row is rendered and BottomPagerRow is null, is swallowed, so the bound
    /// grid still shows without pager text.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            Label tpRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label tpPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            Functions.GridViewPager(lang, gv, tpRecords, tpPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);

        }
        catch
        {
        }
    }
    /// <summary>
    /// Serves both the grid's own pager links and the jump box, which calls it with a null sender.
    /// No results are kept between requests, so it sets the new PageIndex and then reruns the full
    /// search with the current filter and keyword before binding. The grid then shows that page out
    /// of the fresh result set.
    /// </summary>
    protected void gridviewCustomer_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Without rights the page index is left unchanged and nothing is queried.
        if (!CanViewCustomers())
        {
            return;
        }

        // Set before DataBind so that the bind displays the requested page.
        gridviewCustomer.PageIndex = e.NewPageIndex;

        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        FenlaNor.BusinessLogic.ProcessCustomerFind customerFind = new FenlaNor.BusinessLogic.ProcessCustomerFind();
        FenlaNor.Common.Customer customer = new FenlaNor.Common.Customer();
        if (Request.QueryString["id"] == "0")
        {

            customer.CustomerTypeID = "";
            customer.SupplierTypeID = "";
            if (int.Parse(Request.QueryString["type"]) == 1)
            {
                customer.IsClient = true;
                customer.IsSupplier = false;
                lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");
            }
            else if (int.Parse(Request.QueryString["type"]) == 2)
            {
                customer.IsClient = false;
                customer.IsSupplier = true;
                lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");
            }
        }
        else
        {
            if (int.Parse(Request.QueryString["type"]) == 1)
            {
                lblTitle.Text = uiMsg.get(lang, "common.CRM.CustomerList");

                customer.CustomerTypeID = Request.QueryString["id"];
                customer.SupplierTypeID = "";
                customer.IsClient = true;
                customer.IsSupplier = false;
            }
            else if (int.Parse(Request.QueryString["type"]) == 2)
            {
                lblTitle.Text = uiMsg.get(lang, "common.CRM.SupplierList");

                customer.CustomerTypeID = "";
                customer.SupplierTypeID = Request.QueryString["id"];
                customer.IsClient = false;
                customer.IsSupplier = true;
            }
        }



        customerFind.Customer = customer;

        // txtKeywords keeps its text across postbacks, so paging keeps the keyword in effect. If
        // the box was edited without pressing OK, the edited text is what gets searched.
        customerFind.Keyword = txtKeywords.Text.Trim();
        customerFind.Invoke();

        if (customerFind.IsCustomerFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewCustomer.DataSource = customerFind.ResultSet;
            gridviewCustomer.DataKeyNames = new string[] { "CustomerID" };
            gridviewCustomer.DataBind();

            // For Page Jump
            TextBox tb;
            // Writes the 1-based page number into the jump box, so PageIndex 2 shows 3.
            tb = (TextBox)gridviewCustomer.BottomPagerRow.FindControl("inPageNum");
            tb.Text = (gridviewCustomer.PageIndex + 1).ToString();
            
            SetPager(lang, gridviewCustomer, customerFind.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;

        }
        else
        {
            divNodata.Visible = true;
            gridviewCustomer.DataSource = null;
            gridviewCustomer.DataBind();
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// Handles the pager's go command. The jump box holds a 1-based page number, so 3 becomes page
    /// index 2, which is routed through gridviewCustomer_PageIndexChanging to reuse its rights
    /// check and query.
    /// </summary>
    protected void GridViewCustomer_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "go":
                try
                {
                    TextBox inpagenumtb = (TextBox)gridviewCustomer.BottomPagerRow.FindControl("inPageNum");

                    int _index = int.Parse(inpagenumtb.Text);
                    GridViewPageEventArgs _gvPgEve = new GridViewPageEventArgs(_index - 1);
                    gridviewCustomer_PageIndexChanging(null, _gvPgEve);
                }
                catch
                {
                    // A blank or non-numeric entry, or any failure during the page change, falls
                    // back to the first page. A failure there as well is ignored.
                    try
                    {
                        GridViewPageEventArgs _gvPgEve = new GridViewPageEventArgs(0);
                        gridviewCustomer_PageIndexChanging(null, _gvPgEve);
                    }
                    catch { }
                }
                break;
        }
    }
}
