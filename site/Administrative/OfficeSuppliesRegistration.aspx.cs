/*
 * Runs an ASP.NET page that searches office supplies registration records and shows them in a
 * paged grid, with all text localised through UIMessageManager. On the first load Page_Load sets
 * labels, page size and the registration-type list, then hides tabs and controls according to bits
 * in the session's AVRight value. btnOK_Click and the page-change handler each build the same
 * filter from the text boxes and dropdown, run ProcessOfficeSuppliesRegistrationsFind, rebuild the
 * columns with GridViewInit, bind, and then fill the pager through SetPager. The pager's go
 * command calls the page-change handler, so every requery follows one of these two paths.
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

public partial class Administrative_OfficeSuppliesRegistration : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels, tab headers and dropdown items are set only on the first request; on postbacks
        // they are kept by view state, and adding the dropdown items again would duplicate them.
        if (!IsPostBack)
        {
            short lang;
            // The language code comes from the session; a missing or non-numeric value lands in
            // the catch and the page uses 3. Each handler repeats this step for its own request.
            try
            {
                lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind find = new FenlaNor.BusinessLogic.ProcessSettingFind();
            find.Setting = setting;
            // GetValidSetting fills find.Setting for the current user, and its RecordNumberPerPage
            // becomes the number of grid rows per page.
            find.GetValidSetting();
            gridviewOfficeSuppliesRegistration.PageSize = find.Setting.RecordNumberPerPage;

            lblOfficeSuppliesInfoManagement.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesInfoManagement");
            lblOfficeSuppliesStorage.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesStorage");
            lblOfficeSuppliesRegistration.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesRegistration");

            tpRegistrationRecords.HeaderText = uiMsg.get(lang, "common.administrative.RegistrationRecords");
            tpRegistrationInfo.HeaderText = uiMsg.get(lang, "common.administrative.RegistrationInfo");
            tpOfficeSuppliesRegistration.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesRegistration");

            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            // Field labels are the localised name followed by the localised colon string.
            lblOfficeSupplies.Text = uiMsg.get(lang, "common.menu.OfficeSupplies") + uiMsg.get(lang, "common.label.Colon");
            lblApplicant.Text = uiMsg.get(lang, "common.label.Applicant") + uiMsg.get(lang, "common.label.Colon");
            lblRegistrationType.Text = uiMsg.get(lang, "common.administrative.RegistrationType") + uiMsg.get(lang, "common.label.Colon");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");

            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;

            // The blank first item carries value 0, and items 1 to 3 are the three registration
            // types; the selected value is parsed as an int when the filter is built.
            dropRegistrationType.Items.Add(new ListItem("", "0"));
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Receive"), "1"));
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Borrow"), "2"));
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Return"), "3"));

            // A missing or zero AVRight hides every editing part and returns early, so the bit
            // tests below run only for a non-zero value.
            if (Session["AVRight"] == null || Int32.Parse(Session["AVRight"].ToString()) == 0)
            {
                btnOK.Visible = false;
                tag2.Visible = false;
                tpOfficeSuppliesRegistration.Visible = false;
                tpRegistrationInfo.Visible = false;
                return;
            }

            // Each check below ANDs AVRight with a mask that has one set bit; a zero result means
            // that right is absent.
            if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
            {
                tpOfficeSuppliesRegistration.Visible = false;
            }

            // Without this bit the search button is hidden and the type filter is locked.
            if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
            {
                btnOK.Visible = false;
                dropRegistrationType.Enabled = false;
            }

            // tag2 stays visible if any one of these three bits is set; it is hidden only when all
            // three are clear.
            if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                && (Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                && (Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
            {
                tag2.Visible = false;
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        short lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        // The filter never restricts by supply ID. The applicant text and the selected type go
        // into the registration object, and the supplies text becomes the keyword.
        FenlaNor.Common.OfficeSuppliesRegistration registration = new FenlaNor.Common.OfficeSuppliesRegistration();
        registration.OfficeSuppliesID = String.Empty;
        registration.Applicant = txtApplicant.Text;
        registration.RegistrationType = int.Parse(dropRegistrationType.SelectedValue);

        FenlaNor.BusinessLogic.ProcessOfficeSuppliesRegistrationsFind find = new FenlaNor.BusinessLogic.ProcessOfficeSuppliesRegistrationsFind();
        find.Keyword = txtOfficeSupplies.Text;
        find.OfficeSuppliesRegistration = registration;
        find.Invoke();
        if (find.IsFound)
        {
            divNodata.Visible = false;
            // Columns are rebuilt before binding because GridViewInit clears and re-adds them on
            // every search.
            GridViewInit(uiMsg, lang);
            gridviewOfficeSuppliesRegistration.DataSource = find.ResultSet;
            // DataKeyNames must be set before DataBind so that RowDataBound can read each row's
            // OfficeSuppliesRegistrationID from DataKeys.
            gridviewOfficeSuppliesRegistration.DataKeyNames = new String[] { "OfficeSuppliesRegistrationID" };
            gridviewOfficeSuppliesRegistration.DataBind();

            // The count passed is the row total of the whole first result table, not of the
            // current page.
            SetPager(lang, gridviewOfficeSuppliesRegistration, find.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // With no match the grid is bound without being given a new data source, and the
            // no-data panel is shown.
            gridviewOfficeSuppliesRegistration.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Defines the eight grid columns in display order. The applicant column shows EmployeeName,
    /// and the registration type uses a GridViewItemTemplate given the column name and language
    /// instead of a plain bound field.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField boundFieldOfficeSuppliesCode = new BoundField();
        boundFieldOfficeSuppliesCode.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        boundFieldOfficeSuppliesCode.DataField = "OfficeSuppliesCode";

        BoundField boundFieldOfficeSuppliesName = new BoundField();
        boundFieldOfficeSuppliesName.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        boundFieldOfficeSuppliesName.DataField = "OfficeSuppliesName";

        BoundField boundFieldSpecificationModel = new BoundField();
        boundFieldSpecificationModel.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        boundFieldSpecificationModel.DataField = "SpecificationModel";

        BoundField boundFieldQuantity = new BoundField();
        boundFieldQuantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        boundFieldQuantity.DataField = "Quantity";

        BoundField boundFieldApplicant = new BoundField();
        boundFieldApplicant.HeaderText = uiMsg.get(lang, "common.label.Applicant");
        boundFieldApplicant.DataField = "EmployeeName";

        BoundField boundFieldDepartmentName = new BoundField();
        boundFieldDepartmentName.HeaderText = uiMsg.get(lang, "common.administration.DepartmentName");
        boundFieldDepartmentName.DataField = "DepartmentName";

        TemplateField templateFieldRegistrationType = new TemplateField();
        templateFieldRegistrationType.HeaderText = uiMsg.get(lang, "common.administrative.RegistrationType");
        templateFieldRegistrationType.ItemTemplate = new GridViewItemTemplate("RegistrationType", lang);

        BoundField boundFieldCreateTime = new BoundField();
        boundFieldCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        boundFieldCreateTime.DataField = "CreateTime";

        // Clearing first keeps repeated calls from appending a second set of columns.
        gridviewOfficeSuppliesRegistration.Columns.Clear();
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldOfficeSuppliesCode);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldOfficeSuppliesName);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldSpecificationModel);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldQuantity);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldApplicant);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldDepartmentName);
        gridviewOfficeSuppliesRegistration.Columns.Add(templateFieldRegistrationType);
        gridviewOfficeSuppliesRegistration.Columns.Add(boundFieldCreateTime);
    }

    protected void gridviewOfficeSuppliesRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The mouseover script saves the row's current background in a page-level variable c,
            // so mouseout can restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a data row calls the client function OfficeSuppliesRegistrationEdit with
            // that row's key. DataKeys is indexed by RowIndex, which counts rows on the current
            // page only.
            e.Row.Attributes.Add("onclick", "javascript:OfficeSuppliesRegistrationEdit('" + gridviewOfficeSuppliesRegistration.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // BottomPagerRow exists only after binding with paging shown. If it or one of its controls
        // is absent, the exception is swallowed and the pager text stays unset.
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

    protected void gridviewOfficeSuppliesRegistration_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is applied before binding so that DataBind renders the requested page.
        gridviewOfficeSuppliesRegistration.PageIndex = e.NewPageIndex;

        short lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        FenlaNor.Common.OfficeSuppliesRegistration registration = new FenlaNor.Common.OfficeSuppliesRegistration();
        registration.OfficeSuppliesID = String.Empty;
        registration.Applicant = txtApplicant.Text;
        registration.RegistrationType = int.Parse(dropRegistrationType.SelectedValue);

        // The filter is rebuilt from the current control values, not stored, so editing the text
        // boxes and then paging without pressing OK pages the new result.
        FenlaNor.BusinessLogic.ProcessOfficeSuppliesRegistrationsFind find = new FenlaNor.BusinessLogic.ProcessOfficeSuppliesRegistrationsFind();
        find.Keyword = txtOfficeSupplies.Text;
        find.OfficeSuppliesRegistration = registration;
        find.Invoke();
        if (find.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewOfficeSuppliesRegistration.DataSource = find.ResultSet;
            gridviewOfficeSuppliesRegistration.DataKeyNames = new String[] { "OfficeSuppliesRegistrationID" };
            gridviewOfficeSuppliesRegistration.DataBind();

            // The page-number box lives in the pager template, so it can be found only after
            // DataBind. It shows the one-based page: PageIndex 2 displays 3.
            TextBox inPageNum = (TextBox)gridviewOfficeSuppliesRegistration.BottomPagerRow.FindControl("inPageNum");
            inPageNum.Text = (gridviewOfficeSuppliesRegistration.PageIndex + 1).ToString();

            SetPager(lang, gridviewOfficeSuppliesRegistration, find.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // The no-data text is set again here, in the language read for this request.
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            gridviewOfficeSuppliesRegistration.DataBind();
            divNodata.Visible = true;
        }
    }

    protected void GridViewOfficeSuppliesRegistration_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the pager's go command is handled; other commands pass through untouched.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewOfficeSuppliesRegistration.BottomPagerRow.FindControl("inPageNum");
                int index = int.Parse(inPageNum.Text);
                // The typed page number is one-based, so an entry of 4 becomes PageIndex 3. The
                // handler is called directly with a null sender, which it never reads.
                GridViewPageEventArgs gridViewPageEventArgs = new GridViewPageEventArgs(index - 1);
                gridviewOfficeSuppliesRegistration_PageIndexChanging(null, gridViewPageEventArgs);
            }
            catch
            {
                // A non-numeric entry, or any failure in the first attempt, falls back to the
                // first page; a failure there too is ignored.
                try
                {
                    GridViewPageEventArgs gridViewPageEventArgs = new GridViewPageEventArgs(0);
                    gridviewOfficeSuppliesRegistration_PageIndexChanging(null, gridViewPageEventArgs);
                }
                catch
                {
                }
            }
        }
    }
}
