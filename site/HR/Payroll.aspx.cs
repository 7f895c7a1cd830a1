/*
 * Lists staff salary rows in a paged grid, filtered by staff name and month, and exports the same
 * kind of query to a spreadsheet. On the first request, Page_Load decodes the Tag query value into
 * a base URL, applies menu rights and language to the controls, and then refreshes the online-user
 * record on every request. OnPreRender runs after the postback events and calls BindData on first
 * load or when ViewState lastSearch is 1. BindData fills the shared ds field through
 * bl.GetStaffSalaries, binds the grid and then has LoadPagerTemplateControl read ds to fill the
 * pager row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Web.Caching;
using System.Data.OleDb;
using System.Net.Sockets;

public partial class HR_Payroll : System.Web.UI.Page
{
    CommonClass cc = new CommonClass();
    /// <summary>
    /// bl provides the current user ID, the SQL year and month expression wrappers and the salary
    /// query used below.
    /// </summary>
    BusinessLogic bl = new BusinessLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Tag must be in the query string, or ToString throws before any setup runs.
            UrlManager um = new UrlManager(cc.Decrypt(Request.QueryString["Tag"].ToString()));
            ViewState["baseurl"] = CommonStaticClass.ClientURL.ToString() + "/HR/" + um.SubModuleFileName;

            string superiorRight;
            string menuRight;

            // The menu right for the current user feeds the superior-right lookup, and TagCtrl
            // receives both rights together with the base URL.
            menuRight = cc.GetUserRoleRight("10100", bl.UserID.ToString(), bl);
            superiorRight = cc.GetSuperiorRight(menuRight, Request.ServerVariables["SCRIPT_NAME"].ToString());          
            cc.TagCtrl(page_id.Value, ViewState["baseurl"].ToString(), menuRight, superiorRight);

            cc.InitialControls(this.Page.Controls);
            cc.GetWordsLanguage(language.Value, this.Page.Controls);
            ViewState["language"] = language.Value;

            // The readonly attribute is added to the rendered HTML, so the month box cannot be
            // typed into.
            txtMonth.Attributes.Add("readonly", "readonly");
            // OnPreRender sees !IsPostBack first and overwrites this with 0 on the same request.
            ViewState["lastSearch"] = "";
        }
        // This sits outside the IsPostBack check, so every request, postbacks included, updates
        // the record time.
        string onlineUserListPath = Server.MapPath("~/OnlineUserList");
        cc.UpdateRecordTime(onlineUserListPath, Session.SessionID.ToString());
    }

    public void BindData()
    {    
        try
        {
            string strWhere = "";  

             // Only "admin" with a non-blank name box filters by StaffName. Every other case,
             // including admin with a blank box, is limited to the session's own StaffID.
             if (Convert.ToString(Session["username"]) == "admin" && txtStaff.Text.Trim() != "")
            {
                strWhere += " and StaffName = '" + txtStaff.Text.Trim().Replace("'", "''") + "'";
                // OnPreRender saves these values so it can restore the text boxes.
                ViewState["sWhere"] = txtStaff.Text.Trim();
            }
            else
            {
                strWhere += " and StaffID =" + Session["UserID"];
            }
            if (txtMonth.Text.Trim() != "")
            {
                // Compares the year and month of TransactionTime with the year and month of the
                // entered text, both built through bl's wrappers. Single quotes are doubled before
                // the text is put inside a quoted literal.
                strWhere += " and ( " + bl.Year(" TransactionTime ") + "=" + bl.Year("'" + txtMonth.Text.Trim().Replace("'", "''") + "'") + " and " + bl.Month(" TransactionTime ") + "=" + bl.Month("'" + txtMonth.Text.Trim().Replace("'", "''") + "'") + ") ";
                ViewState["sMonth"] = txtMonth.Text.Trim();
            }     
            

            ds = bl.GetStaffSalaries(strWhere);

            gridviewStaffSalaryies.DataSource = ds;

            gridviewStaffSalaryies.DataBind();

            // Counts every row returned, not only the rows on the current page.
            int totalRecords = ds.Tables[0].Rows.Count;

            divNodata.Visible = false;

            // Called after DataBind, because the pager row exists only once the grid is bound.
            LoadPagerTemplateControl();

            if (totalRecords > 0)
            {
                gridviewStaffSalaryies.Visible = true;
            }
            else
            {
                divNodata.Visible = true;              
                gridviewStaffSalaryies.Visible = false;
            }
        }
        catch (Exception)
        {
        }
    }

    protected void LoadPagerTemplateControl()
    {
        Label lblTotalRecords;
        Label lblPage;
        LinkButton lbtnFirst;
        LinkButton lbtnPrev;
        LinkButton lbtnNext;
        LinkButton lbtnLast;

        // If the grid has no bottom pager row, there is nothing to fill.
        if (gridviewStaffSalaryies.BottomPagerRow == null) return;

        // The language comes from Session, not ViewState, and must be set. Any value other than
        // "en" leaves the four link captions empty.
        string language = Session["language"].ToString();  

        if (language == "en")
        {
            lbtnFirst = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnFirst");
            lbtnFirst.Text = "first";

            lbtnPrev = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnPrev");
            lbtnPrev.Text = "prev";

            lbtnNext = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnNext");
            lbtnNext.Text = "next";

            lbtnLast = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnLast");
            lbtnLast.Text = "last";
        }
        else
        {
            lbtnFirst = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnFirst");
            lbtnFirst.Text = "";

            lbtnPrev = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnPrev");
            lbtnPrev.Text = "";

            lbtnNext = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnNext");
            lbtnNext.Text = "";

            lbtnLast = (LinkButton)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lbtnLast");
            lbtnLast.Text = "";
        }

        lblTotalRecords = (Label)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lblTotalRecords");
        lblPage = (Label)gridviewStaffSalaryies.BottomPagerRow.Cells[0].FindControl("lblPage");

        lblTotalRecords.Text = ds.Tables[0].Rows.Count.ToString();
        // For example, PageIndex 0 with three pages shows "1 / 3".
        lblPage.Text = (gridviewStaffSalaryies.PageIndex + 1).ToString() + " / " + gridviewStaffSalaryies.PageCount;
    }
    protected void gridviewStaffSalaryies_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // If pageSize was never stored, Convert.ToInt32 on null gives 0.
        gridviewStaffSalaryies.PageSize = Convert.ToInt32(ViewState["pageSize"]);
        gridviewStaffSalaryies.PageIndex = e.NewPageIndex;
        BindData();
    }   

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
       
        // Hides the third column when the grid has at least three.
        if (gridviewStaffSalaryies.Columns.Count > 2) gridviewStaffSalaryies.Columns[2].Visible = false;       

        int index;
        // TryParse leaves index at 0 when the value is missing or not a number.
        int.TryParse(Request.QueryString["index"], out index);

        // The divTop entry lives in the application-wide Cache and is removed once it is seen. The
        // script runs whenever an index is given, and integer division picks the tab: for example,
        // index 3 or 4 both give tab 2.
        if (Cache["divTop"] != null && Request.QueryString["index"] != null)
        {
            this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("intoview(" + index + "); tabbedeffect('subTitle',1," + (index + 1) / 2 + ");"));
            Cache.Remove("divTop");
        }
        else if (Cache["divTop"] != null && Request.QueryString["index"] == null)
        {
            Cache.Remove("divTop");
        }
        else if (Cache["divTop"] == null && Request.QueryString["index"] != null)
        {
            this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("intoview(" + index + ");  tabbedeffect('subTitle',1," + (index + 1) / 2 + ");"));
        }

       

        // lastSearch gates the rebind, so postbacks with any other value keep the grid as it was
        // bound during the event handlers.
        if (!IsPostBack || Convert.ToInt32(ViewState["lastSearch"]) == 1)
        {
            ViewState["lastSearch"] = 0;

            string selectTextBoxArr = Convert.ToString(ViewState["selectTextBoxArr"]);
            // The stored list is matched on comma-terminated control names.
            if (selectTextBoxArr.IndexOf("txtStaff,") != -1)
            {
                txtStaff.Text = ViewState["sWhere"].ToString();
            }
            if (selectTextBoxArr.IndexOf("txtMonth,") != -1)
            {
                txtMonth.Text = ViewState["sMonth"].ToString();
            }

            // RegisterStartupScript ignores a second registration with the same type and key, so
            // when a script was already registered under "The Script", this call and the one below
            // have no effect.
            this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("checkTextBox();"));

            BindData();
        }
        this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("checkTextBox();"));
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Going back to the first page keeps an old page index from pointing past the end of the
        // new result.
        gridviewStaffSalaryies.PageIndex = 0;
        BindData();
        // Button events run before OnPreRender, so this registration takes the shared key first.
        this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("checkTextBox();switchViewState();"));

    }

    protected void btnExport_Click(object sender, EventArgs e)
    {
        string strWhere = "";
        // These filters differ from BindData's: a non-admin user is matched by LoginName, and
        // admin with a blank name falls back to StaffID.
        if (Convert.ToString(Session["username"]) == "admin")
        {
            if (txtStaff.Text.Trim() != "")
            {
                strWhere += " and StaffName = '" + txtStaff.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strWhere += " and StaffID =" + Session["UserID"];
            }
        }
        else
        {
            strWhere += " and LoginName = '" + Convert.ToString(Session["username"]).Replace("'", "''") + "'";
        }
        if (txtMonth.Text.Trim() != "")
        {
            strWhere += " and ( " + bl.Year(" TransactionTime ") + "=" + bl.Year("'" + txtMonth.Text.Trim().Replace("'", "''") + "'") + " and " + bl.Month(" TransactionTime ") + "=" + bl.Month("'" + txtMonth.Text.Trim().Replace("'", "''") + "'") + ") ";
            ViewState["sMonth"] = txtMonth.Text.Trim();
        }
        ds = bl.GetStaffSalaries(strWhere);

        string xlsName = "StaffSalaries";
        // Exports every row returned by the query, not only the page shown in the grid.
        cc.ExportXls(xlsName, ds.Tables[0], false);
        this.ClientScript.RegisterStartupScript(base.GetType(), "The Script", cc.AddScript("switchViewState();"));
    }  
}
