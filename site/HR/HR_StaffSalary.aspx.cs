/*
 * Code-behind for an HR salary page that lists salary standards in a paged grid. On first load it
 * localizes labels, sets the page size from the user's saved setting, and shows or hides two tabs
 * and the OK button according to the HR rights held in session. The OK button, page-index changes
 * and the "go" pager command each run the same salary-standard query from the leave checkbox and
 * staff text box, rebuild the grid columns and rebind. Row binding hides the first column and
 * attaches client script that opens an editor for the clicked row.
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
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
public partial class HR_StaffSalary : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {		
		
        // Labels, page size and rights checks only run on the first request; postbacks rely on
        // view state for them.
        if (!IsPostBack)
        {
            int iLanguage;
            // Missing or unparsable language in session falls back to English rather than failing
            // the page.
            try
            {
                iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLanguage = (int)UILanguage.English;
            }
            UIMessageManager op = UIMessageManager.getInstance();
			Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
			ProcessSettingFind subject = new ProcessSettingFind();
            subject.Setting = setting;
            // GetValidSetting must run before the setting is read, so the grid's page size comes
            // from the current user's stored preference.
            subject.GetValidSetting();
			gridviewStaffSalary.PageSize = subject.Setting.RecordNumberPerPage;
            lblPayroll.Text = op.get(iLanguage, "common.HR.Payroll");
            lblStaffSalaries.Text = op.get(iLanguage, "common.HR.SalaryStandard");
            lblSalaryScheme.Text = op.get(iLanguage, "common.HR.SalaryScheme");
            lblSalaryItems.Text = op.get(iLanguage, "common.HR.SalaryItems");
            tpStaffList.HeaderText = op.get(iLanguage, "common.HR.StaffList");
            tpSalaryStandard.HeaderText = op.get(iLanguage, "common.HR.SalaryStandard");
            lblQueryConditions.Text = op.get(iLanguage,"common.label.QueryConditions");
            lblStaff.Text = op.get(iLanguage, "common.HR.Staff") + op.get(iLanguage, "common.label.Colon");
            btnOK.Text = op.get(iLanguage,"common.button.OK");
            chkLeave.Text = " " + op.get(iLanguage,"common.label.Leave");
            lblDataNotFound.Text = op.get(iLanguage, "common.message.NoDataFound");
            divNodata.Visible = false;
            // With no rights value, or a value of zero, both tabs and the OK button are hidden and
            // the method returns early, after the labels are already localized.
            if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
            {
                tag3.Visible = false;
                tag4.Visible = false;
                btnOK.Visible = false;
                return;
            }
            else 
            {
                // Each mask has one bit set; ANDing it with the session rights gives zero when
                // that bit is cleared, which hides only the matching tab.
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    tag4.Visible = false;
                }
            }

			
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int iLanguage;
        try
        {
            iLanguage  = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLanguage = (int)UILanguage.English;
        }
        UIMessageManager op = UIMessageManager.getInstance(); 
        Staff staff=new Staff();
        // The checkbox switches between the two employee statuses; the query never searches both
        // at once.
        if (chkLeave.Checked)
        {
            staff.EmployeeStatus = (int)UIEmployeeStatus.Leave;
        }
        else
        {
            staff.EmployeeStatus = (int)UIEmployeeStatus.Position;
        }
        SalaryStandard salaryStandard = new SalaryStandard();
        salaryStandard.StaffID = txtStaff.Text.Trim();
        ProcessSalaryStandardsFind salaryFind = new ProcessSalaryStandardsFind();
        salaryFind.Staff = staff;
        salaryFind.SalaryStandard = salaryStandard;
        salaryFind.Invoke();
        if (salaryFind.IsFound)
        {
            divNodata.Visible = false;
            // Columns are rebuilt on every bind because they are created in code, and GridViewInit
            // clears them first so repeated calls do not duplicate them.
            GridViewInit(op, iLanguage);
            gridviewStaffSalary.DataSource = salaryFind.ResultSet;
            gridviewStaffSalary.DataKeyNames = new string[] { "SalaryStandardID" };
            gridviewStaffSalary.DataBind();
            // SetPager runs after DataBind because the bottom pager row only exists once the grid
            // is bound; the count passed is the total result rows, not the rows on the current
            // page.
            SetPager(iLanguage, gridviewStaffSalary, salaryFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // The grid is rebound without assigning a new source before the no-data panel is
            // shown.
            gridviewStaffSalary.DataBind();
            divNodata.Visible = true;
        }
    }
    //The title label change
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Column order matters: RowDataBound reads cell 0 as the staff ID and cell 2 as the
        // department name, so inserting or reordering columns here changes what the row click
        // sends.
        gridviewStaffSalary.Columns.Clear();
        BoundField boundField1 = new BoundField();
        // The first column has no header text; it carries StaffID and is hidden by CSS during row
        // binding.
        boundField1.DataField = "StaffID";
        TemplateField boundField2 = new TemplateField();
        boundField2.HeaderText = uiMsg.get(lang, "common.label.DocumentStatess");
        // Template columns render their field through GridViewItemTemplate, which receives the
        // field name and the language.
        boundField2.ItemTemplate = new GridViewItemTemplate("SalaryStatus", lang);
        BoundField boundField3 = new BoundField();
        boundField3.HeaderText = uiMsg.get(lang, "common.administration.Department");
        boundField3.DataField = "DepartmentName";
        BoundField boundField4 = new BoundField();
        boundField4.HeaderText = uiMsg.get(lang, "common.HR.EmployeeCode");
        boundField4.DataField = "StaffCode";
        BoundField boundField5 = new BoundField();
        boundField5.HeaderText = uiMsg.get(lang, "common.HR.EmployeeName");
        boundField5.DataField = "EmployeeName";
        BoundField boundField6 = new BoundField();
        boundField6.HeaderText = uiMsg.get(lang, "common.administration.ForeignName");
        boundField6.DataField = "ForeignName";
        TemplateField boundField7 = new TemplateField();
        boundField7.HeaderText = uiMsg.get(lang, "common.HR.EmployeeStatuss");
        boundField7.ItemTemplate = new GridViewItemTemplate("EmployeeStatus", lang);
        BoundField boundField8 = new BoundField();
        boundField8.HeaderText = uiMsg.get(lang, "common.HR.Salary");
        boundField8.DataField = "RealWages";
        TemplateField boundField9 = new TemplateField();
        boundField9.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        boundField9.ItemTemplate = new GridViewItemTemplate("AuditStatus", lang);
        BoundField boundField10 = new BoundField();
        boundField10.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        boundField10.DataField = "CreatorName";
        TemplateField boundField11 = new TemplateField();
        boundField11.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        boundField11.ItemTemplate = new GridViewItemTemplate("CreateTime", lang);

        gridviewStaffSalary.Columns.Add(boundField1);
        gridviewStaffSalary.Columns.Add(boundField2);
        gridviewStaffSalary.Columns.Add(boundField3);
        gridviewStaffSalary.Columns.Add(boundField4);
        gridviewStaffSalary.Columns.Add(boundField5);
        gridviewStaffSalary.Columns.Add(boundField6);
        gridviewStaffSalary.Columns.Add(boundField7);
        gridviewStaffSalary.Columns.Add(boundField8);
        gridviewStaffSalary.Columns.Add(boundField9);
        gridviewStaffSalary.Columns.Add(boundField10);
        gridviewStaffSalary.Columns.Add(boundField11);
    }

    //Registered JS
    protected void gridviewStaffSalary_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The column is hidden by CSS rather than Visible=false, so its cells are still rendered
        // and Cells[0].Text keeps the staff ID for the click handler below.
        gridviewStaffSalary.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewStaffSalary.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewStaffSalary.Columns[0].FooterStyle.CssClass = "hidden";

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The previous background colour is saved in a page-level script variable c so
            // onmouseout can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls SalaryEdit with the row's SalaryStandardID data key, the staff
            // ID from the hidden column and the department name.
            e.Row.Attributes.Add("onclick", "javascript:SalaryEdit('"
                + gridviewStaffSalary.DataKeys[e.Row.RowIndex].Value + "','"
                + e.Row.Cells[0].Text + "','"
                + e.Row.Cells[2].Text + "')");
        }
    }
    //Displays the pagination
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            // BottomPagerRow is null when the grid shows no pager, so FindControl would throw
            // here.
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;

            Button BtnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            // Functions.GridViewPager receives every pager control plus the total row count and
            // the language.
            Functions.GridViewPager(lang,gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, BtnGo, iRowCount);

        }
        catch
        {

        }
    }
    // Page index changes
    protected void gridviewStaffSalary_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before binding so DataBind renders the requested page.
        gridviewStaffSalary.PageIndex = e.NewPageIndex;
        int iLanguage;
        try
        {
            iLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLanguage = (int)UILanguage.English;
        }
        UIMessageManager op = UIMessageManager.getInstance();
        Staff staff = new Staff();
        if (chkLeave.Checked)
        {
            staff.EmployeeStatus = (int)UIEmployeeStatus.Leave;
        }
        else
        {
            staff.EmployeeStatus = (int)UIEmployeeStatus.Position;
        }
        SalaryStandard salaryStandard = new SalaryStandard();
        salaryStandard.StaffID = txtStaff.Text.Trim();
        ProcessSalaryStandardsFind salaryFind = new ProcessSalaryStandardsFind();
        salaryFind.Staff = staff;
        salaryFind.SalaryStandard = salaryStandard;
        // The query is run again on every page change instead of reusing the earlier result, using
        // the current checkbox and staff text.
        salaryFind.Invoke();
        if (salaryFind.IsFound)
        {
            GridViewInit(op, iLanguage);
            gridviewStaffSalary.DataSource = salaryFind.ResultSet;
            gridviewStaffSalary.DataKeyNames = new string[] { "SalaryStandardID" };
            gridviewStaffSalary.DataBind();
            TextBox txtCurrentPageIndex = (TextBox)gridviewStaffSalary.BottomPagerRow.FindControl("inPageNum");
            // The jump box shows the page number 1-based, so page index 0 appears as 1.
            txtCurrentPageIndex.Text = (gridviewStaffSalary.PageIndex + 1).ToString();
            SetPager(iLanguage, gridviewStaffSalary, salaryFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found only the label text is reset; the grid and panel visibility
            // are left as they were.
            lblDataNotFound.Text = op.get(iLanguage, "common.message.NoDataFound");
        }
    }

    // Performs paging events
    protected void GridViewStaffSalary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "go" command from the pager is handled; every other row command is ignored.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtCurrentPageIndex = (TextBox)gridviewStaffSalary.BottomPagerRow.FindControl("inPageNum");
                int toPageIndex = int.Parse(txtCurrentPageIndex.Text);
                // The typed page number is 1-based, so subtracting one gives the grid's index; for
                // example entering 3 requests index 2.
                GridViewPageEventArgs e2 = new GridViewPageEventArgs(toPageIndex - 1);
                // The paging handler is reused directly with a null sender, so it must not depend
                // on sender.
                gridviewStaffSalary_PageIndexChanging(null, e2);

            }
            catch
            {
                // An empty or non-numeric entry lands here and falls back to the first page; a
                // second failure is swallowed.
                try
                {
                    // Did not enter any number, then Jump to the first page
                    GridViewPageEventArgs e2 = new GridViewPageEventArgs(0);
                    gridviewStaffSalary_PageIndexChanging(null, e2);
                }
                catch
                {
                    //Nothing to do
                }
            }
        }
    }

}
