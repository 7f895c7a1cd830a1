/*
 * Searches products by keyword within the category named by the query-string id and shows them in
 * a paged grid whose rows open a product editor when clicked. Page_Load localizes the labels, sets
 * the keyword box's tooltip and takes the page size from the user's saved setting. btnOK_Click and
 * the page-change handler build the same ProcessProductFind query from the id and the keyword box,
 * check one bit of the CRRight session mask, rebuild the columns in code and bind. The pager's Go
 * command routes a typed page number through the page-change handler. Without an id in the query
 * string, neither search queries anything.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_ProductsList : System.Web.UI.Page
{
    // ===================================================
    //System function

    //Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int iCurrentLanguageID;
            //Get current language
            try
            {
                // Any failure reading or parsing the session language falls back to 3.
                iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguageID = 3;
            }

            //Get UI Messages
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //Get limits of one page shows
            Setting SettingModel = new Setting();
            // The page size comes from the current user's setting, looked up by the session's user
            // ID.
            SettingModel.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind ReadSetting = new ProcessSettingFind();
            ReadSetting.Setting = SettingModel;
            ReadSetting.GetValidSetting();
            gridviewCommon.PageSize = ReadSetting.Setting.RecordNumberPerPage;

            //Set display info
            lblQueryConditions.Text = uiMsg.get(iCurrentLanguageID, "common.label.QueryConditions");
            lblKeywords.Text = uiMsg.get(iCurrentLanguageID, "common.label.Keyword")+ uiMsg.get(iCurrentLanguageID, "common.label.Colon");           
            btnOK.Text = uiMsg.get(iCurrentLanguageID, "common.button.OK");
            // The tooltip joins the product-code and product-name captions with a slash.
            txtKeywords.ToolTip = uiMsg.get(iCurrentLanguageID, "common.CRM.ProductCodes") + "/" + uiMsg.get(iCurrentLanguageID, "common.CRM.ProductName");
            lblTitle.Text = uiMsg.get(iCurrentLanguageID, "common.CRM.ProductList");
        }
    }

    protected void	btnOK_Click(object sender, EventArgs e)
    {
        // Nothing runs if any validator on the page failed.
        if (this.IsValid)
        {
            int iCurrentLanguageID;

            //Get current language
            try
            {
                iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguageID = 3;
            }

            //Get UI Messages
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            ProcessProductFind ProcessQuery = new ProcessProductFind();
            FenlaNor.Common.Product oProduct = new FenlaNor.Common.Product();

            //ProductCategory
             if (!string.IsNullOrEmpty(Request.QueryString["id"]))
             {
                 // An id of "0" is sent as an empty ProductCategory and any other id is passed
                 // through unchanged; a missing or empty id skips the whole search, so the grid
                 // and messages stay as they were.
                 if (Request.QueryString["id"] == "0")
                 { oProduct.ProductCategory = ""; }
                 else
                 { oProduct.ProductCategory = Request.QueryString["id"]; }

                 //Keywords
                 ProcessQuery.Keywords = txtKeywords.Text.Trim();

                 //判断用户是否对该功能有操作权限
                 if (Session["CRRight"] != null)
                 {
                     // With no CRRight entry nothing is searched; 0 returns silently; a mask
                     // missing this one bit, which is a different bit from the one the settlement
                     // list checks, shows the no-permission message and returns.
                     if (int.Parse(Session["CRRight"].ToString()) == 0)
                         return;
                     else if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000001000", 2)) == 0)		//0000000008
                     {
                         //divNoData
                         divNodata.Visible = true;
                         //No view Permission
                         lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoViewPermission");
                         return;
                     }

                     // The product filter is attached only after the permission check has passed.
                     ProcessQuery.Product = oProduct;
                     //invoke 
                     ProcessQuery.Invoke();
                     //Check the return result
                     if (ProcessQuery.IsFound)
                     {
                         // GridViewInit clears and re-adds every column before binding, so any
                         // columns the grid had before are replaced.
                         divNodata.Visible = false;
                         //init the columns names
                         GridViewInit(uiMsg, iCurrentLanguageID);
                         //set the source
                         gridviewCommon.DataSource = ProcessQuery.ResultSet;
                         gridviewCommon.DataKeyNames = new string[] { "ProductID" };
                         //binding
                         gridviewCommon.DataBind();
                         //page set
                         SetPager(iCurrentLanguageID, gridviewCommon, ProcessQuery.ResultSet.Tables[0].Rows.Count);
                     }
                     else
                     {
                         // Binding with no data source empties the grid before the not-found
                         // message is shown.
                         gridviewCommon.DataBind();
                         //顯示
                         divNodata.Visible = true;
                         lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                     }
                 }
             }
        }
    }

    //Event of RowDataBound
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //OnMouseOver Backgroudn color
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a data row calls ProductEdit with its ProductID; DataBinder.Eval returns an
            // object, and the string concatenation turns it into text.
            e.Row.Attributes.Add("onclick", ("javascript:ProductEdit('" + DataBinder.Eval(e.Row.DataItem, "ProductID") + "')"));
        }
    }

    //init the gridview
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing is needed because this runs on every search and every page change; without it,
        // each call would append seven more columns.
        gridviewCommon.Columns.Clear();
        //Generate Columns
        BoundField BFProductCode = new BoundField();

        BFProductCode.HeaderText = uiMsg.get(lang, "common.CRM.ProductCodes");//Product Code
        BFProductCode.DataField = "ProductCode";

        BoundField BFProductName = new BoundField();
        BFProductName.HeaderText = uiMsg.get(lang, "common.CRM.ProductName");//Product Name
        BFProductName.DataField = "ProductName";

        BoundField BFProductCategory = new BoundField();
        BFProductCategory.HeaderText = uiMsg.get(lang, "common.CRM.ProductCategorys");//Product Category
        // The category column follows the language: language 1 reads DataValue1, language 2 reads
        // DataValue2, and so on up to 5; any other language leaves DataField unset.
        switch (lang)
        {
            case 1: BFProductCategory.DataField = "DataValue1"; break;
            case 2: BFProductCategory.DataField = "DataValue2"; break;
            case 3: BFProductCategory.DataField = "DataValue3"; break;
            case 4: BFProductCategory.DataField = "DataValue4"; break;
            case 5: BFProductCategory.DataField = "DataValue5"; break;
        }

        TemplateField TFSalesStatus = new TemplateField();
        TFSalesStatus.HeaderText = uiMsg.get(lang, "common.CRM.SalesStatuss");//sales status
        // Sales status is a template column built from the field name SalesStatus and the
        // language, not a plain bound field.
        TFSalesStatus.ItemTemplate = new GridViewItemTemplate("SalesStatus", lang);//the sales status match other values

        BoundField BFSalesPrice = new BoundField();
        BFSalesPrice.HeaderText = uiMsg.get(lang, "common.CRM.SalesPrices");//sales price
        BFSalesPrice.DataField = "SalesPrice";

        BoundField BFCostPrice = new BoundField();
        BFCostPrice.HeaderText = uiMsg.get(lang, "common.CRM.CostPrices");//cost price
        BFCostPrice.DataField = "CostPrice";

        BoundField BFCreateTime = new BoundField();
        BFCreateTime.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");//createtime
        BFCreateTime.DataField = "CreateTime";

        //add columns to gridview
        gridviewCommon.Columns.Add(BFProductCode);
        // The order of these Add calls sets the on-screen column order.
        gridviewCommon.Columns.Add(BFProductName);
        gridviewCommon.Columns.Add(BFProductCategory);
        gridviewCommon.Columns.Add(TFSalesStatus);
        gridviewCommon.Columns.Add(BFSalesPrice);
        gridviewCommon.Columns.Add(BFCostPrice);
        gridviewCommon.Columns.Add(BFCreateTime);
    }

    //Init the page size
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Any failure, such as a missing bottom pager row, is swallowed and the pager stays
        // untouched.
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
        { }
    }

    //Event of PageIndexChanging
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        //Changed Page Index
        //Index of the new display page
        gridviewCommon.PageIndex = e.NewPageIndex;

        // PageIndex has already been changed at this point, before the id and permission checks,
        // so it stays changed even when the search below is skipped.
        int iCurrentLanguageID;
        //Get current language for the page text
        try
        {
            iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLanguageID = 3;
        }

        //ui massag
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessProductFind queryProcess = new ProcessProductFind();
        FenlaNor.Common.Product oProduct = new FenlaNor.Common.Product();

        // As in btnOK_Click, nothing is queried without a category id; unlike btnOK_Click, this
        // handler makes no IsValid check.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {

            if (Request.QueryString["id"] == "0")
            { oProduct.ProductCategory = ""; }
            else
            { oProduct.ProductCategory = Request.QueryString["id"]; }
            //Keywords
            queryProcess.Keywords = txtKeywords.Text.Trim();

            //判断用户是否对该功能有操作权限
            if (Session["CRRight"] != null)
            {
                if (int.Parse(Session["CRRight"].ToString()) == 0)
                    return;
                else if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000001000", 2)) == 0)		//0000000008
                {
                    // In this handler the no-permission branch sets only the message text; it does
                    // not make divNodata visible.
                    lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoViewPermission");
                    return;
                }

                queryProcess.Product = oProduct;
                //Invoke
                queryProcess.Invoke();
                //Check the return result
                if (queryProcess.IsFound)
                {
                    //init the column data
                    GridViewInit(uiMsg, iCurrentLanguageID);
                    //set the source
                    gridviewCommon.DataSource = queryProcess.ResultSet;
                    gridviewCommon.DataKeyNames = new string[] { "ProductID" };
                    //binding data
                    gridviewCommon.DataBind();

                    //display current index
                    TextBox oTxt1 = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                    // The page number is shown 1-based, so PageIndex 0 displays as 1; this lookup
                    // is outside any try, so a missing pager row throws to the caller.
                    oTxt1.Text = (gridviewCommon.PageIndex + 1).ToString();
                    //set pages
                    SetPager(iCurrentLanguageID, gridviewCommon, queryProcess.ResultSet.Tables[0].Rows.Count);
                    divNodata.Visible = false;
                }
                else
                {
                    gridviewCommon.DataBind();
                    divNodata.Visible = true;
                    lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                }
            }
        }
    }

    //Enter in the go button
    protected void GridViewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        //If click the 'Go' button in the bottom pager form
        if (e.CommandName == "go")
        {
            try
            {
                //Get the value of the textbox(Page Number)
                TextBox oTxt = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // For example, typing 4 gives NewPageIndex 3; text that is not a whole number, or
                // any exception from the paging call, falls to the catch.
                int iIndex = int.Parse(oTxt.Text);

                //Event
                GridViewPageEventArgs gvpe = new GridViewPageEventArgs(iIndex - 1);
                gridviewCommon_PageIndexChanging(null, gvpe);
            }
            catch
            {
                try
                {
                    //解决Page index doesn't exist
                    GridViewPageEventArgs gvpe = new GridViewPageEventArgs(0);
                    // The fallback tries the first page; if that also throws, the error is
                    // dropped.
                    gridviewCommon_PageIndexChanging(null, gvpe);
                }
                catch
                { }
            }
        }
    }
}
