/*
 * Lists monthly settlements that match a creation-date range, a creator and a check result, and
 * links each row to its detail. Page_Load only localizes labels and sets the grid's page size from
 * the user's saved setting, so no data appears until OK_Click runs the search. OK_Click and the
 * page-change handler each check the CRRight session bitmask, query ProcessMonthlySettlementFind
 * with the current filter controls, rebuild the grid columns in code and bind. The pager's Go
 * command parses the typed page number and routes it through the page-change handler, so every
 * page change runs the full query again.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

//FenlaNor
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class CRM_MonthlySettlementList : System.Web.UI.Page
{
    // ===================================================
    //System function

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //Process bar  
            Functions.SetProcessBar(sender, e);
            // The progress-bar calls bracket the first-load setup: SetProcessBar and Increase run
            // here, and AddProgressBar runs after the labels are set.
            Functions.Increase();

            int iCurrentLanguageID;
            //get the current language
            try
            {
                // A missing or non-numeric session language ends up in the catch, and the catch
                // uses language 3.
                iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguageID = 3;
            }

            //load the UI message
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The grid shows this text when it is bound with no rows, as happens in the not-found
            // branches below.
            sgvMonthlySettlementList.EmptyDataText = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");            

            //Get the number of records per page
            Setting SettingModel = new Setting();
            // The page size is the current user's RecordNumberPerPage, looked up by the session's
            // user ID through GetValidSetting.
            SettingModel.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind ReadSetting = new ProcessSettingFind();
            ReadSetting.Setting = SettingModel;
            ReadSetting.GetValidSetting();
            sgvMonthlySettlementList.PageSize = ReadSetting.Setting.RecordNumberPerPage;

            lblQueryConditions.Text = uiMsg.get(iCurrentLanguageID, "common.label.QueryConditions");
            lblMonth.Text = uiMsg.get(iCurrentLanguageID, "common.label.Month");
            lblCreator.Text = uiMsg.get(iCurrentLanguageID, "common.label.Creator");
            lblCheckResult.Text = uiMsg.get(iCurrentLanguageID, "common.label.CheckResult");
            btnOK.Text = uiMsg.get(iCurrentLanguageID, "common.button.OK"); ;
            btnNew.Text = uiMsg.get(iCurrentLanguageID, "common.button.New"); ;
            lblMonthlySettlementListTitle.Text = uiMsg.get(iCurrentLanguageID, "common.CRM.MonthlySettlementList");

            //Progress bar
            Functions.AddProgressBar(sender, e);
        }
    }

    //Create the grid view's columns
    private void sgvMonthlySettlementListInit(UIMessageManager uiMsg, int iLang) 
    {
        // Clearing comes first because this method runs on every search and every page change;
        // without it, each call would append another seven columns.
        sgvMonthlySettlementList.Columns.Clear();

        BoundField boundFieldMonth = new BoundField();
        boundFieldMonth.HeaderText = uiMsg.get(iLang, "common.label.Month");
        boundFieldMonth.DataField = "Month";

        BoundField boundFieldCiterion = new BoundField();
        boundFieldCiterion.HeaderText = uiMsg.get(iLang, "common.label.Citerion");
        boundFieldCiterion.DataField = "citerioncal";

        BoundField boundFieldSalesTargets = new BoundField();
        boundFieldSalesTargets.HeaderText = uiMsg.get(iLang, "common.label.SalesTargets");
        boundFieldSalesTargets.DataField = "SalesSum";

        BoundField boundFieldPercentage = new BoundField();
        boundFieldPercentage.HeaderText = uiMsg.get(iLang, "common.label.CompletedRate");
        boundFieldPercentage.DataField = "SalesPercentageComplete";

        BoundField boundFieldProfit = new BoundField();
        boundFieldProfit.HeaderText = uiMsg.get(iLang, "common.label.Profit");
        boundFieldProfit.DataField = "Profit";

        BoundField boundFieldCreator = new BoundField();
        boundFieldCreator.HeaderText = uiMsg.get(iLang, "common.label.Creator");
        boundFieldCreator.DataField = "UserName";

        BoundField boundFieldCheckResult = new BoundField();
        boundFieldCheckResult.HeaderText = uiMsg.get(iLang, "common.label.CheckResult");
        boundFieldCheckResult.DataField = "DataName";

        // The order of these Add calls sets the on-screen column order.
        sgvMonthlySettlementList.Columns.Add(boundFieldMonth);
        sgvMonthlySettlementList.Columns.Add(boundFieldCiterion);
        sgvMonthlySettlementList.Columns.Add(boundFieldSalesTargets);
        sgvMonthlySettlementList.Columns.Add(boundFieldPercentage);
        sgvMonthlySettlementList.Columns.Add(boundFieldProfit);
        sgvMonthlySettlementList.Columns.Add(boundFieldCreator);
        sgvMonthlySettlementList.Columns.Add(boundFieldCheckResult);
    }

    //set the pager
    private void SetPager(int iLang, GridView gv, int iRowCount)
    {
        // Any failure, such as BottomPagerRow being null when no pager row exists, is swallowed,
        // and the pager controls stay as they were.
        try
        {
            // The pager controls are found by ID inside the bottom pager row, so the pager
            // template must use exactly these names; if a name does not match, the `as` cast
            // yields null for that control before the call to Functions.GridViewPager.
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;

            Functions.GridViewPager(iLang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        { }
    }

    //Event functions
    //Event of RowDataBound
    protected void sgvMonthlySettlementList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //OnMouseOver Backgroudn color
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On mouse-over the row's current background is saved in the client-side variable c,
            // and on mouse-out it is restored from c.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

            // Clicking any data row calls ShowDetail with that row's MonthlySettlementID; header,
            // footer and pager rows get no handlers.
            e.Row.Attributes.Add("onclick", "javascript:ShowDetail('" + DataBinder.Eval(e.Row.DataItem, "MonthlySettlementID").ToString() + "');");
        }
    }

    //Button Click's events     
    //Event of OK Button
    protected void OK_Click(object sender, EventArgs e)
    {
        // Nothing runs if any validator on the page failed.
        if (Page.IsValid)
        {
            int iCurrentLanguageID;

            //get the current language
            try
            {
                iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguageID = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            ProcessMonthlySettlementFind FindProcess = new ProcessMonthlySettlementFind();

            // With no CRRight in the session nothing happens at all; a value of 0 returns
            // silently; a value missing the single bit set in this binary mask shows the
            // no-permission message; only when that bit is present does the search run.
            if (Session["CRRight"] != null)
            {
                if (int.Parse(Session["CRRight"].ToString()) == 0)
                    return;
                else if ((int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                {
                    divDateNotFound.Visible = true;
                    lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoViewPermission");
                }
                else
                {
                    // Both date boxes go through Functions.DateStringFromString before reaching
                    // the find, while the creator text and the check-result combo value are passed
                    // as entered.
                    FindProcess.CreateDateFrom = Functions.DateStringFromString(txtMonthFrom.Text);
                    FindProcess.CreateDateTo = Functions.DateStringFromString(txtMonthTo.Text);
                    FindProcess.CreateUser = txtMonthlySettlementCreator.Text;
                    FindProcess.CheckResult = cmbCheckResult.SelectedValue;

                    //Invoke
                    FindProcess.Invoke();

                    if (FindProcess.IsFound)
                    {
                        divDateNotFound.Visible = false;
                        //Columns
                        sgvMonthlySettlementListInit(uiMsg, iCurrentLanguageID);
                        //Datasource
                        sgvMonthlySettlementList.DataSource = FindProcess.ResultSet;
                        // The count passed to SetPager below is the number of rows in the whole
                        // result, not just the rows on the current page.
                        sgvMonthlySettlementList.DataKeyNames = new string[] { "MonthlySettlementID" };
                        //DataBind
                        sgvMonthlySettlementList.DataBind();

                        //page set
                        SetPager(iCurrentLanguageID, sgvMonthlySettlementList, FindProcess.ResultSet.Tables[0].Rows.Count);
                    }
                    else
                    {
                        // Binding with no data source empties the grid, so it shows EmptyDataText,
                        // and divDateNotFound also shows the not-found message.
                        sgvMonthlySettlementList.DataBind();

                        divDateNotFound.Visible = true;
                        lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                    }
                }
            }
        }
    }

    //Event of New Button
    protected void btnNew_Click(object sender, EventArgs e)
    {
        // The edit page is opened without an id, which puts it in new-settlement mode.
        Response.Redirect("MonthlySettlementEdit.aspx");
    }

    //Perform after changed page
    protected void sgvMonthlySettlementList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        //Process bar   
        Functions.SetProcessBar(sender, e);
        // When this handler is reached from the Go command, sender is null, and that null is what
        // SetProcessBar receives.
        Functions.Increase();

        //Changed 
        sgvMonthlySettlementList.PageIndex = e.NewPageIndex;

        // PageIndex was already set from e.NewPageIndex, before any permission check; the later
        // rebind is what actually shows that page.
        int iCurrentLanguageID;

        //get the current language
        try
        {
            iCurrentLanguageID = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iCurrentLanguageID = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessMonthlySettlementFind FindProcess = new ProcessMonthlySettlementFind();

        // The filter is rebuilt from the controls as they stand at this postback, so if a filter
        // is edited and the user pages without pressing OK, the paging runs on the new criteria.
        FindProcess.CreateDateFrom = Functions.DateStringFromString(txtMonthFrom.Text);
        FindProcess.CreateDateTo = Functions.DateStringFromString(txtMonthTo.Text);
        FindProcess.CreateUser = txtMonthlySettlementCreator.Text;
        FindProcess.CheckResult = cmbCheckResult.SelectedValue;

        if (Session["CRRight"] != null)
        {
            // This is the same CRRight check and single-bit mask as in OK_Click.
            if (int.Parse(Session["CRRight"].ToString()) == 0)
                return;
            else if ((int.Parse(Session["CRRight"].ToString()) & System.Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
            {
                divDateNotFound.Visible = true;
                lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoViewPermission");
            }
            else
            {

                //Invoke
                FindProcess.Invoke();

                if (FindProcess.IsFound)
                {
                    //Columns
                    sgvMonthlySettlementListInit(uiMsg, iCurrentLanguageID);
                    //Datasource
                    sgvMonthlySettlementList.DataSource = FindProcess.ResultSet;
                    sgvMonthlySettlementList.DataKeyNames = new string[] { "MonthlySettlementID" };
                    //Databind
                    sgvMonthlySettlementList.DataBind();

                    //display current page number
                    TextBox inPageNum = (TextBox)sgvMonthlySettlementList.BottomPagerRow.FindControl("inPageNum");
                    // The pager's text box shows the 1-based page number, so PageIndex 2 displays
                    // as 3; this lookup is outside any try, so when no pager row exists the
                    // exception goes to the caller.
                    inPageNum.Text = (sgvMonthlySettlementList.PageIndex + 1).ToString();

                    //set the pager
                    SetPager(iCurrentLanguageID, sgvMonthlySettlementList, FindProcess.ResultSet.Tables[0].Rows.Count);

                    divDateNotFound.Visible = false;
                }
                else
                {
                    sgvMonthlySettlementList.DataBind();

                    // AddProgressBar is reached after both the found and not-found branches, but
                    // only when the permission bit is set.
                    divDateNotFound.Visible = true;
                    lblDataNotFound.Text = uiMsg.get(iCurrentLanguageID, "common.message.NoDataFound");
                }

                //Progress bar
                Functions.AddProgressBar(sender, e);
            }
        }
    }

    /// <summary>
    /// Only the pager's "go" command is handled; any other command name passes through untouched.
    /// </summary>
    protected void sgvMonthlySettlementList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        //If click the 'Go' button in the bottom pager form
        if (e.CommandName == "go")
        {
            try
            {
                //get the value of the textbox(Page Number)
                TextBox oTxt = (TextBox)sgvMonthlySettlementList.BottomPagerRow.FindControl("inPageNum");
                // For example, typing 3 gives iIndex 3 and NewPageIndex 2, which is the third
                // page; text that is not a whole number, or any exception from the paging call,
                // lands in the catch.
                int iIndex = int.Parse(oTxt.Text);

                //event
                GridViewPageEventArgs gvpe = new GridViewPageEventArgs(iIndex - 1);
                sgvMonthlySettlementList_PageIndexChanging(null, gvpe);
            }
            catch
            {
                try
                {
                    //Page index doesn't exist
                    GridViewPageEventArgs gvpe = new GridViewPageEventArgs(0);
                    // The fallback shows the first page; if that also throws, the error is dropped
                    // and the grid stays as it was.
                    sgvMonthlySettlementList_PageIndexChanging(null, gvpe);
                }
                catch
                { }

            }
        }
    }
}
