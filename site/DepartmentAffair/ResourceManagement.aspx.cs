/*
 * Code-behind for a resource query page. On first load it localizes labels, fills the category,
 * department and use-situation filters, locks the department filter to the signed-in user's
 * department and hides tabs according to the DARight session bitmask. btnOK_Click builds a
 * Resource filter from the inputs, runs ProcessResourcesFind and binds the result to
 * gridviewResource, rebuilding its columns through GridViewInit and then filling the pager through
 * SetPager. The grid's data source is not kept between requests, so
 * gridviewResource_PageIndexChanging repeats the same query on each page change, and
 * GridViewResource_RowCommand routes the pager's "go" command into it. Each handler reads the
 * language code from the session and falls back to English.
 */
using System;
using System.Data;
using FenlaNor;
using FenlaNor.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient; 

public partial class DepartmentAffair_ResourceManagement : System.Web.UI.Page
{
    /// <summary>
    /// The time of product page loading.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // View state keeps these control texts and items across postbacks, so the setup runs only
        // on the first request.
        if (!this.IsPostBack)
        {
            int lang;
            try
            {
                // A missing session entry or a non-numeric value throws here, and the catch falls
                // back to English; for example, "abc" raises a FormatException and the page shows
                // English text.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = Convert.ToInt32(SystemLanguage.English);
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind settingProc = new ProcessSettingFind();
            settingProc.Setting = setting;
            settingProc.GetValidSetting();
            // The page size comes from the current user's valid setting, which is looked up by the
            // session user ID.
            gridviewResource.PageSize = settingProc.Setting.RecordNumberPerPage;
            // Init text static on page
            lblResourceManagement.Text = uiMsg.get(lang, "common.department.ResourceManagement");
            tpNewResource.HeaderText = uiMsg.get(lang, "common.department.NewResource");
            tpResourceInfo.HeaderText = uiMsg.get(lang, "common.department.ResourceInfo");

            tpResourceList.HeaderText = uiMsg.get(lang, "common.department.ResourceList");
            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            lblKeyword.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            lblResourceCategory.Text = uiMsg.get(lang, "common.department.ResourceCategory") + uiMsg.get(lang, "common.label.Colon");
            lblDepartment.Text = uiMsg.get(lang, "common.administration.Department") + uiMsg.get(lang, "common.label.Colon");
            lblUseSituation.Text = uiMsg.get(lang, "common.administrative.UseSituation") + uiMsg.get(lang, "common.label.Colon");
            chkBeLent.Text = uiMsg.get(lang, "common.department.ShowOnlyLent");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;

            // Create dropResourceCategory
            dropResourceCategory.Items.Add(new ListItem("", ""));
            // The blank item is added first so it stays above the category entries, and choosing
            // it runs the query with an empty category.
            Functions.DropControlInitWithID(dropResourceCategory, (int)daCataAttrID.ResourceCategory, lang);

            // Create dropDepartment
            Functions.DropDepartmentInit(dropDepartment);
            EndUser user = new EndUser();
            user.EndUserID = Session["oaUserID"].ToString();
            ProcessEndUserFind procUser = new ProcessEndUserFind();
            procUser.EndUser = user;
            procUser.Invoke();
            if (procUser.IsFound)
            {
                // The department list is preselected with the signed-in user's own department.
                ListItem lstDep = dropDepartment.Items.FindByValue(procUser.EndUser.Department.DepartmentID);
                dropDepartment.ClearSelection();
                lstDep.Selected = true;
            }
            // The list is disabled so the user cannot pick another department, which keeps every
            // query bound to the preselected one.
            dropDepartment.Enabled = false;

            // Create dropUseSituation
            dropUseSituation.Items.Add(new ListItem("", "0"));
            // The blank entry above uses the value "0" rather than an empty string, so Int32.Parse
            // in the query handlers still succeeds when no use situation is chosen.
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.InUse"), Convert.ToInt32(daUseSituation.InUse).ToString()));
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Unused"), Convert.ToInt32(daUseSituation.Unused).ToString()));

            //Permission Process
            if (Session["DARight"] == null || Int32.Parse(Session["DARight"].ToString()) == 0)//Not Allow to Access
            {
                // A missing or zero DARight hides all three tabs.
                tpNewResource.Visible = false;
                tpResourceInfo.Visible = false;
                tpResourceList.Visible = false;
            }
            else
            {
                // DARight is treated as a bitmask. The base-2 string parses to a mask with a
                // single bit set, and when that bit is clear in the user's rights, only the
                // new-resource tab is hidden.
                if (!((Int32.Parse(Session["DARight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) > 0))
                {
                    tpNewResource.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Query Resources
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = Convert.ToInt32(SystemLanguage.English);
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        // Process Start
        Resource reCond = new Resource();
        // The keyword is trimmed and sent as the resource code. The remaining fields copy the
        // filter controls, and the paging handler rebuilds the same filter the same way.
        reCond.ResourceCode = this.txtKeyword.Text.Trim();
        reCond.DepartmentID = dropDepartment.SelectedValue;
        reCond.ResourceCategory = dropResourceCategory.SelectedValue;
        reCond.UseSituation = Int32.Parse(dropUseSituation.SelectedValue);
        reCond.BeLent = chkBeLent.Checked;

        ProcessResourcesFind procFind = new ProcessResourcesFind();
        procFind.Resource = reCond;
        procFind.Invoke();
        // Process End

        // Binding Grid View
        if (procFind.IsFound)
        {
            divNodata.Visible = false;
            // Columns are created in code, so they must be rebuilt before DataBind.
            GridViewInit(uiMsg, lang);
            gridviewResource.DataSource = procFind.ResultSet;
            // DataKeyNames must be set before DataBind so that RowDataBound can read each row's
            // ResourceID from DataKeys.
            gridviewResource.DataKeyNames = new string[] { "ResourceID" };
            gridviewResource.DataBind();
            // SetPager runs after binding because the bottom pager row exists only once the grid
            // is bound. The count passed is every row of the first result table, not just the
            // current page.
            SetPager(lang, this.gridviewResource, procFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            // No DataSource is assigned on this request, so binding empties the grid of any
            // earlier results before the no-data panel is shown.
            gridviewResource.DataBind();
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Init Grid View
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first stops repeated queries from stacking duplicate columns. The columns are
        // then added in display order: code, name, department, category, use situation and lending
        // state.
        gridviewResource.Columns.Clear();
        BoundField colResourceCode = new BoundField();
        colResourceCode.HeaderText = uiMsg.get(lang, "common.department.ResourceCode");
        colResourceCode.DataField = "ResourceCode";

        BoundField colResourceName = new BoundField();
        colResourceName.HeaderText = uiMsg.get(lang, "common.department.ResourceName");
        colResourceName.DataField = "ResourceName";

        BoundField colDepartment = new BoundField();
        colDepartment.HeaderText = uiMsg.get(lang, "common.administration.Department");
        colDepartment.DataField = "DepartmentName";

        BoundField colResourceCategory = new BoundField();
        colResourceCategory.HeaderText = uiMsg.get(lang, "common.department.ResourceCategory");
        // Each supported language reads its own column, DataValue1 to DataValue5, for the category
        // text. A language code that matches no case leaves DataField unset.
        switch (lang)
        {
            case (int)SystemLanguage.SimplifiedChinese:
                colResourceCategory.DataField = "DataValue1";
                break;
            case (int)SystemLanguage.TraditionalChinese:
                colResourceCategory.DataField = "DataValue2";
                break;
            case (int)SystemLanguage.English:
                colResourceCategory.DataField = "DataValue3";
                break;
            case (int)SystemLanguage.ChineseMacao:
                colResourceCategory.DataField = "DataValue4";
                break;
            case (int)SystemLanguage.ChineseHongkong:
                colResourceCategory.DataField = "DataValue5";
                break;
        }

        TemplateField colUseSituation = new TemplateField();
        colUseSituation.HeaderText = uiMsg.get(lang, "common.administrative.UseSituation");
        // Use situation and lending are template columns rendered by GridViewItemTemplate from the
        // field name and language, instead of being bound directly to the raw value.
        colUseSituation.ItemTemplate = new GridViewItemTemplate("UseSituation", lang);

        TemplateField colBeLent = new TemplateField();
        colBeLent.HeaderText = uiMsg.get(lang, "common.department.WhetherLending");
        colBeLent.ItemTemplate = new GridViewItemTemplate("BeLent", lang);

        gridviewResource.Columns.Add(colResourceCode);
        gridviewResource.Columns.Add(colResourceName);
        gridviewResource.Columns.Add(colDepartment);
        gridviewResource.Columns.Add(colResourceCategory);
        gridviewResource.Columns.Add(colUseSituation);
        gridviewResource.Columns.Add(colBeLent);
    }

    /// <summary>
    /// Adds client-side row behaviour. Hovering saves the row's background colour in the script
    /// variable c and applies a highlight, leaving the row restores the saved colour, and clicking
    /// calls the page script ResourceEdit with the row's ResourceID.
    /// </summary>
    protected void gridviewResource_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows are skipped, so only data rows get the handlers and the
        // DataKeys lookup.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // RowIndex is the row's position within the current page, which matches the DataKeys
            // collection built for that page.
            e.Row.Attributes.Add("onclick", "javascript:ResourceEdit('" + gridviewResource.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// SetPager
    /// </summary>
    /// <param name="lang"></param>
    /// <param name="gv">gridview</param>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Any exception while finding the pager controls or setting up the pager is caught, so the
        // bound grid is still shown.
        try
        {
            Label lblRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblpager = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            // Set pager
            Functions.GridViewPager(lang, gv, lblRecords, lblpager, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch { }
    }

    /// <summary>
    /// Handles pager clicks and jumps from GridViewResource_RowCommand. Because the data source is
    /// not kept between requests, it reruns the full query with the current filter inputs and
    /// rebinds at the new index.
    /// </summary>
    protected void gridviewResource_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before DataBind so the bind shows the requested page; for example,
        // NewPageIndex 2 shows the third page.
        gridviewResource.PageIndex = e.NewPageIndex;

        int lang;

        try
        {
            lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = Convert.ToInt32(SystemLanguage.English);
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();
        // Process Start
        Resource reCond = new Resource();
        reCond.ResourceCode = this.txtKeyword.Text.Trim();
        reCond.DepartmentID = dropDepartment.SelectedValue;
        reCond.ResourceCategory = dropResourceCategory.SelectedValue;
        reCond.UseSituation = Int32.Parse(dropUseSituation.SelectedValue);
        reCond.BeLent = chkBeLent.Checked;

        ProcessResourcesFind procFind = new ProcessResourcesFind();
        procFind.Resource = reCond;
        procFind.Invoke();
        // Process End
        // Binding Grid View
        if (procFind.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewResource.DataSource = procFind.ResultSet;
            gridviewResource.DataKeyNames = new string[] { "ResourceID" };
            gridviewResource.DataBind();
            TextBox pageNum = (TextBox)this.gridviewResource.BottomPagerRow.FindControl("inPageNum");
            // The jump text box shows a one-based number, so index 2 is displayed as "3".
            pageNum.Text = (gridviewResource.PageIndex + 1).ToString();

            SetPager(lang, this.gridviewResource, procFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            // When nothing matches, only the no-data message text is reset, and the grid and panel
            // visibility are left unchanged.
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }

    protected void GridViewResource_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the pager's "go" command is handled, and other commands do nothing.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox pageNum = (TextBox)this.gridviewResource.BottomPagerRow.FindControl("inPageNum");
                Int32 i = Int32.Parse(pageNum.Text);
                // The typed page number is one-based, so "5" becomes index 4.
                GridViewPageEventArgs eventer = new GridViewPageEventArgs(i - 1);
                gridviewResource_PageIndexChanging(null, eventer);
            }
            catch
            {
                // Any failure in the jump, such as a blank or non-numeric entry, falls back to the
                // first page, and a second failure is swallowed.
                try
                {
                    GridViewPageEventArgs eventer = new GridViewPageEventArgs(0);
                    gridviewResource_PageIndexChanging(null, eventer);
                }
                catch { }
            }
        }
    }

}
