/*
 * A staff search page: the first request fills labels, filter dropdowns and the grid page size in
 * the current session language. The OK button and the paging events each build the same Staff
 * filter and date-range mode from the controls, run ProcessStaffsFind, rebuild the grid's columns
 * and bind the result set. Row binding adds hover and click script to each data row. The "go"
 * pager command turns the typed page number into a call to the page-change handler. Every handler
 * reads the language code from session and falls back to 3.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using System.Data.SqlTypes;


public partial class HR_StaffList : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only when IsPostBack is false. Postbacks skip it, so the labels and dropdown
    /// items set here are not rebuilt by this method.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intLang;//语言标志
            try
            {
                // Any failure is caught and the language becomes 3: a missing key throws on
                // ToString, and a non-numeric or out-of-range text fails short.Parse. For example,
                // a session value of "2" gives intLang 2.
                intLang = short.Parse(Session["oaCurrentLanguage"].ToString());//获取当前语言
            }
            catch
            {
                intLang = 3;//未获取到则设为默认值
            }

            UIMessageManager oUIMsg = UIMessageManager.getInstance();//UIMessageManager管理初始化

            Setting oSetting = new Setting();
            // The settings lookup is keyed by the logged-in user. It expects Session["oaUserID"]
            // to be set, because ToString is called on it directly.
            oSetting.EndUserID = Session["oaUserID"].ToString();

            ProcessSettingFind pstSettingFind = new ProcessSettingFind();
            pstSettingFind.Setting = oSetting;
            pstSettingFind.GetValidSetting();
            // The user's records-per-page setting becomes the grid's page size, so paging in later
            // handlers splits results by this count.
            gridviewStaff.PageSize = pstSettingFind.Setting.RecordNumberPerPage;


            lblOrganizationalStructure.Text = oUIMsg.get(intLang, "common.administration.OrganizationalStructure");//组织结构
            lblStaffList.Text = oUIMsg.get(intLang, "common.HR.StaffList");//员工一览
            lblQueryConditions.Text = oUIMsg.get(intLang, "common.label.QueryConditions");//查询条件
            lblKeywords.Text = oUIMsg.get(intLang, "common.label.Keyword") + oUIMsg.get(intLang, "common.label.Colon");//关键字
            txtKeywords.ToolTip = oUIMsg.get(intLang, "common.HR.EmployeeCode") + "/"
            + oUIMsg.get(intLang, "common.HR.EmployeeName") + "/" + oUIMsg.get(intLang, "common.administration.ForeignName");//员工编码/员工姓名/外文名

            lblDepartment.Text = oUIMsg.get(intLang, "common.administration.Department") + oUIMsg.get(intLang, "common.label.Colon");//部门
            // The blank item goes in first with an empty value, so the department filter starts
            // unselected; DropDepartmentInit adds the real departments after it.
            dropDepartment.Items.Add(new ListItem("", ""));
            Functions.DropDepartmentInit(dropDepartment);

            lblGender.Text = oUIMsg.get(intLang, "common.administration.Gender") + oUIMsg.get(intLang, "common.label.Colon");//性别
            // The blank gender item carries the numeric value of Gender.Service instead of an
            // empty string, because the search handlers int.Parse the selected value; an empty
            // value would throw there.
            dropGender.Items.Add(new ListItem("", ((int)Gender.Service).ToString()));
            dropGender.Items.Add(new ListItem(oUIMsg.get(intLang, "common.label.Female"), ((int)Gender.Female).ToString()));
            dropGender.Items.Add(new ListItem(oUIMsg.get(intLang, "common.label.Male"), ((int)Gender.Male).ToString()));

            lblEducation.Text = oUIMsg.get(intLang, "common.HR.Education") + oUIMsg.get(intLang, "common.label.Colon");//员工学历
            dropEductation.Items.Add(new ListItem("", ""));
            // ClearSelection drops any selection the init call made, so the leading blank item
            // shows by default and the education filter starts empty.
            Functions.DropControlInitWithID(dropEductation, 20, intLang);
            dropEductation.ClearSelection();

            dropPoliticalAffiliation.Items.Add(new ListItem("", ""));
            lblPoliticalAffiliation.Text = oUIMsg.get(intLang, "common.HR.PoliticalAffiliation");
            // The same pattern as education: a blank first item, then items loaded by ID with the
            // current language, then the selection cleared.
            Functions.DropControlInitWithID(dropPoliticalAffiliation, 22, intLang);
            dropPoliticalAffiliation.ClearSelection();
            

            lblDate.Text = oUIMsg.get(intLang, "common.HR.EntryDate");//入职日期
            // The date boxes are read-only in the browser, so their text comes from the calendar
            // extenders in the yyyy/MM/dd format that DateTime.Parse reads back in the search
            // handlers.
            this.txtStartTime.Attributes.Add("readonly", "true");
            this.txtEndTime.Attributes.Add("readonly", "true");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";  

            chkLeave.Text = " " + oUIMsg.get(intLang, "common.label.Leave");//离职
            btnOK.Text = oUIMsg.get(intLang, "common.button.OK");//查询

            lblDataNotFound.Text = oUIMsg.get(intLang, "common.message.NoDataFound");
            // The no-data panel stays hidden until a search returns nothing.
            this.divNodata.Visible = false;

            tpStaffList.HeaderText = oUIMsg.get(intLang, "common.HR.StaffList");
            tpSatffInfo.HeaderText = oUIMsg.get(intLang, "common.HR.StaffInformation");
        }
    }

    /// <summary>
    /// Runs a new search from the current filter controls and always shows the first page of the
    /// result.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int intLang;//语言标志
        try
        {
            intLang = short.Parse(Session["oaCurrentLanguage"].ToString());//获取当前语言
        }
        catch
        {
            intLang = 3;//未获取到则设为默认值
        }

        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        //查询条件
        Staff oStaff = new Staff();

        // Only one status is searched at a time: checked means former staff only, unchecked means
        // current staff only.
        if (this.chkLeave.Checked == true)
        {
            oStaff.EmployeeStatus = (int)EmployeeStatus.LEAVE;//离职人员
        }
        else
        {
            oStaff.EmployeeStatus = (int)EmployeeStatus.USING;//在职人员
        }
        // The keyword box's text is the only free-text filter and is passed as EmployeeName.
        oStaff.EmployeeName = this.txtKeywords.Text;
        oStaff.DepartmentID = dropDepartment.SelectedValue;
        oStaff.Gender = int.Parse(dropGender.SelectedValue);
        oStaff.Education = dropEductation.SelectedValue;
        oStaff.PoliticalAffiliation = dropPoliticalAffiliation.SelectedValue;
        // The salary scheme filter is always set to an empty string here.
        oStaff.SalarySchemeID = "";

        ProcessStaffsFind pstStaffsFind = new ProcessStaffsFind();
        pstStaffsFind.Staff = oStaff;

        if (String.IsNullOrEmpty(this.txtStartTime.Text))
        {
            // An empty date box becomes SqlDateTime.MinValue instead of null, so the property
            // always holds a value SQL Server can store; the Timestamp mode set below records
            // which boxes were actually filled.
            pstStaffsFind.StartTime = (DateTime)SqlDateTime.MinValue;
        }
        else
        {
            pstStaffsFind.StartTime = DateTime.Parse(this.txtStartTime.Text);
        }

        if (String.IsNullOrEmpty(this.txtEndTime.Text))
        {
            pstStaffsFind.EndTime = (DateTime)SqlDateTime.MinValue;
        }
        else
        {
            pstStaffsFind.EndTime = DateTime.Parse(this.txtEndTime.Text);
        }

        // The mode follows which boxes are empty. Both empty gives Both, only start empty gives
        // EndTime, and only end empty gives StartTime. Both filled gives None. For example, a
        // start date with no end date selects DateRequire.StartTime.
        if (String.IsNullOrEmpty(this.txtStartTime.Text) && String.IsNullOrEmpty(this.txtEndTime.Text))
        {
            pstStaffsFind.Timestamp = (int)DateRequire.Both;
        }
        else if (String.IsNullOrEmpty(this.txtStartTime.Text) && String.IsNullOrEmpty(this.txtEndTime.Text)==false)
        {
            pstStaffsFind.Timestamp = (int)DateRequire.EndTime;
        }
        else if(String.IsNullOrEmpty(this.txtEndTime.Text)&&String.IsNullOrEmpty(this.txtStartTime.Text)==false)
        {
            pstStaffsFind.Timestamp = (int)DateRequire.StartTime;
        }
        else
        {
            pstStaffsFind.Timestamp = (int)DateRequire.None;
        }
        

        // Invoke runs the query; IsFound and ResultSet are read only after it returns.
        pstStaffsFind.Invoke();


        if (pstStaffsFind.IsFound)
        {
            this.divNodata.Visible = false;
            // Resetting to page 0 makes a new search start on its first page even if the previous
            // result was paged further.
            this.gridviewStaff.PageIndex = 0;
            // Columns are rebuilt before DataBind, because GridViewInit clears them and binding
            // needs the new field list.
            GridViewInit(oUIMsg, intLang);//绑定到GridView控件
            this.gridviewStaff.DataSource = pstStaffsFind.ResultSet;
            // StaffID is the data key; the RowDataBound handler reads it from each row's data item to
            // build the row's click action.
            this.gridviewStaff.DataKeyNames = new string[] { "StaffID" };
            this.gridviewStaff.DataBind();
            // The row count of the first result table is passed as the total record count shown in
            // the pager.
            SetPager(intLang, gridviewStaff, pstStaffsFind.ResultSet.Tables[0].Rows.Count);//GridView控件分页
        }
        else
        {
            // Binding with no data source assigned in this request empties the grid, so rows from
            // an earlier search disappear.
            this.gridviewStaff.DataBind();
            this.divNodata.Visible = true;

        }




    }

    /// <summary>
    /// 绑定到GridView控件
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first keeps repeated searches and page changes from appending a second set of
        // columns.
        gridviewStaff.Columns.Clear();
        BoundField dfDepartmentName = new BoundField();
        dfDepartmentName.HeaderText = uiMsg.get(lang, "common.administration.Department");
        dfDepartmentName.DataField = "DepartmentName";
        BoundField dfStaffCode = new BoundField();
        dfStaffCode.HeaderText = uiMsg.get(lang, "common.HR.EmployeeCode");
        dfStaffCode.DataField = "StaffCode";
        BoundField dfEmployeeName = new BoundField();
        dfEmployeeName.HeaderText = uiMsg.get(lang, "common.HR.EmployeeName");
        dfEmployeeName.DataField = "EmployeeName";
        BoundField dfForeignName = new BoundField();
        dfForeignName.HeaderText = uiMsg.get(lang, "common.administration.ForeignName");
        dfForeignName.DataField = "ForeignName";
        TemplateField tfGender = new TemplateField();
        tfGender.HeaderText = uiMsg.get(lang, "common.administration.Gender");
        tfGender.ItemTemplate = new GridViewItemTemplate("Gender", lang);

        BoundField dfEducation = new BoundField();
        dfEducation.HeaderText = uiMsg.get(lang, "common.HR.Education");
        BoundField dfPoliticalAffiliation = new BoundField();
        dfPoliticalAffiliation.HeaderText = uiMsg.get(lang, "common.HR.PoliticalAffiliations");
        // The language code picks the data column suffix: lang 3 binds edDataValue3 and
        // poDataValue3. A code outside 1 to 5 matches no case and leaves both DataField values
        // empty.
        switch (lang)
        {
            case 1:
                dfEducation.DataField = "edDataValue1";
                dfPoliticalAffiliation.DataField = "poDataValue1";
                break;
            case 2:
                dfEducation.DataField = "edDataValue2";
                dfPoliticalAffiliation.DataField = "poDataValue2";
                break;
            case 3:
                dfEducation.DataField = "edDataValue3";
                dfPoliticalAffiliation.DataField = "poDataValue3";
                break;                       
            case 4:
                dfEducation.DataField = "edDataValue4";
                dfPoliticalAffiliation.DataField = "poDataValue4";
                break;              
            case 5:
                dfEducation.DataField = "edDataValue5";
                dfPoliticalAffiliation.DataField = "poDataValue5";
                break;

        }

        BoundField dfTitle = new BoundField();
        dfTitle.HeaderText = uiMsg.get(lang, "common.HR.Title");
        dfTitle.DataField = "Title";
        BoundField dfPosition = new BoundField();
        dfPosition.HeaderText = uiMsg.get(lang, "common.HR.Position");
        dfPosition.DataField = "Position";
        TemplateField tfEmployeeStatus = new TemplateField();
        tfEmployeeStatus.HeaderText = uiMsg.get(lang, "common.HR.EmployeeStatuss");
        tfEmployeeStatus.ItemTemplate = new GridViewItemTemplate("EmployeeStatus", lang);
        TemplateField tfEntryDate = new TemplateField();
        tfEntryDate.HeaderText = uiMsg.get(lang, "common.HR.EntryDates");
        tfEntryDate.ItemTemplate = new GridViewItemTemplate("EntryDate", lang);
        BoundField dfSchemeName = new BoundField();
        dfSchemeName.HeaderText = uiMsg.get(lang, "common.HR.SalarySchemes");
        dfSchemeName.DataField = "SalarySchemeName";

        // The order of these Add calls sets the display order, which differs from the order the
        // fields were created in; status comes before education.
        gridviewStaff.Columns.Add(dfDepartmentName);//部门
        gridviewStaff.Columns.Add(dfStaffCode);//员工编码
        gridviewStaff.Columns.Add(dfEmployeeName);//员工姓名
        gridviewStaff.Columns.Add(dfForeignName);//外文名
        gridviewStaff.Columns.Add(tfGender);//性别
        gridviewStaff.Columns.Add(tfEmployeeStatus);//员工状态
        gridviewStaff.Columns.Add(dfEducation);//员工学历
        gridviewStaff.Columns.Add(dfPoliticalAffiliation);//政治面貌
        gridviewStaff.Columns.Add(dfTitle);//岗位
        gridviewStaff.Columns.Add(dfPosition);//职务
        gridviewStaff.Columns.Add(tfEntryDate);//入职日期
        gridviewStaff.Columns.Add(dfSchemeName);//工资方案
    }

    /// <summary>
    /// Header, footer and pager rows are skipped. Each data row takes its StaffID from its own data
    /// item while it is bound.
    /// </summary>
    protected void gridviewStaff_RowDataBound(object sender, GridViewRowEventArgs e)
    {        
        // Each data row gets its attributes as it is bound, taking its StaffID from its own data
        // item.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //鼠标滚轮效果
            e.Row.Attributes.Add("onmouseover",
                "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout",
                         "this.style.backgroundColor=c");
            //添加点击事件
            e.Row.Attributes.Add("onclick", "javascript:StaffEdit('" + DataBinder.Eval(e.Row.DataItem, "StaffID") + "')");           
        }          
    }

    /// <summary>
    /// GridView分页
    /// </summary>
    /// <param name="lang"></param>
    /// <param name="gv"></param>
    private void SetPager(int lang, GridView gv, int  iRowCount)
    {     
      // BottomPagerRow is null when the grid shows no pager, for instance when all rows fit on one
      // page. The resulting exception is swallowed, so the pager labels are simply left alone.
      try
      {
           // Each control is looked up by ID in the pager row; `as` yields null for any control
           // that is absent or of another type.
           Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
                              Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
                              LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
                              LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
                              LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
                              LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
                              Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
                              Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
 
                              // Functions.GridViewPager receives the language, the grid, the found
                              // controls and the total row count.
                              Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
      }
      catch
      {
      }
      
    }

    /// <summary>
    /// The search is run again from the current control values and rebound at the new page index.
    /// RowCommand also calls this handler with a null sender.
    /// </summary>
    protected void gridviewStaff_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex is set before DataBind, so the bind shows the requested page.
        gridviewStaff.PageIndex = e.NewPageIndex;

        int intLang;//语言标志
        try
        {
            intLang = short.Parse(Session["oaCurrentLanguage"].ToString());//获取当前语言
        }
        catch
        {
            intLang = 3;//未获取到则设为默认值
        }

        UIMessageManager oUIMsg = UIMessageManager.getInstance();

        //查询条件
        Staff oStaff = new Staff();

        if (this.chkLeave.Checked == true)
        {
            oStaff.EmployeeStatus = (int)EmployeeStatus.LEAVE;//离职人员
        }
        else
        {
            oStaff.EmployeeStatus = (int)EmployeeStatus.USING;//在职人员
        }
        oStaff.EmployeeName = this.txtKeywords.Text;
        oStaff.DepartmentID = dropDepartment.SelectedValue;
        oStaff.Gender = int.Parse(dropGender.SelectedValue);
        oStaff.Education = dropEductation.SelectedValue;
        oStaff.PoliticalAffiliation = dropPoliticalAffiliation.SelectedValue;
        oStaff.SalarySchemeID = "";

        ProcessStaffsFind pstStaffsFind = new ProcessStaffsFind();
        pstStaffsFind.Staff = oStaff;


        if (String.IsNullOrEmpty(this.txtStartTime.Text))
        {
            pstStaffsFind.StartTime = (DateTime)SqlDateTime.MinValue;
        }
        else
        {
            pstStaffsFind.StartTime = DateTime.Parse(this.txtStartTime.Text);
        }

        if (String.IsNullOrEmpty(this.txtEndTime.Text))
        {
            pstStaffsFind.EndTime = (DateTime)SqlDateTime.MinValue;
        }
        else
        {
            pstStaffsFind.EndTime = DateTime.Parse(this.txtEndTime.Text);
        }

        if (String.IsNullOrEmpty(this.txtStartTime.Text) && String.IsNullOrEmpty(this.txtEndTime.Text))
        {
            pstStaffsFind.Timestamp = (int)DateRequire.Both;
        }
        else if (String.IsNullOrEmpty(this.txtStartTime.Text) && String.IsNullOrEmpty(this.txtEndTime.Text) == false)
        {
            pstStaffsFind.Timestamp = (int)DateRequire.EndTime;
        }
        else if (String.IsNullOrEmpty(this.txtEndTime.Text) && String.IsNullOrEmpty(this.txtStartTime.Text) == false)
        {
            pstStaffsFind.Timestamp = (int)DateRequire.StartTime;
        }
        else
        {
            pstStaffsFind.Timestamp = (int)DateRequire.None;
        }

        pstStaffsFind.Invoke();

        if (pstStaffsFind.IsFound)
        {
            GridViewInit(oUIMsg, intLang);//绑定到GridView控件
            this.gridviewStaff.DataSource = pstStaffsFind.ResultSet;
            this.gridviewStaff.DataKeyNames = new string[] { "StaffID" };
            this.gridviewStaff.DataBind();

            // The pager row exists only when the grid renders a pager; the check prevents a null
            // access when it does not.
            if (gridviewStaff.BottomPagerRow != null)
            {
                TextBox txbInPageNum = (TextBox)(gridviewStaff.BottomPagerRow.FindControl("inPageNum"));
                // The box shows a 1-based page number: PageIndex 2 displays "3".
                txbInPageNum.Text = (gridviewStaff.PageIndex + 1).ToString();
            }

            // The pager labels are refreshed with the same total row count the search returned.
            SetPager(intLang, gridviewStaff, pstStaffsFind.ResultSet.Tables[0].Rows.Count);//GridView控件分页

            this.divNodata.Visible = false;
        }
        else
        {
            // When nothing is found, only the label text is set again here; the grid and the
            // no-data panel keep whatever state they already had.
            lblDataNotFound.Text = oUIMsg.get(intLang, "common.message.NoDataFound");
        }

    }

    /// <summary>
    /// 命令动作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridViewStaff_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The number typed in the pager box is 1-based and is converted to a 0-based index: "4"
        // requests page index 3.
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtPageIndex = (TextBox)gridviewStaff.BottomPagerRow.FindControl("inPageNum");
                int iPageIndex = int.Parse(txtPageIndex.Text);

                GridViewPageEventArgs gvpIndex = new GridViewPageEventArgs(iPageIndex - 1);
                gridviewStaff_PageIndexChanging(null, gvpIndex);
            }
            catch
            {
                // Any failure falls back to the first page: an empty or non-numeric entry, a
                // missing pager row, or a negative index such as one from "0", which GridView
                // rejects. A failure of that retry is also swallowed.
                try
                {
                    GridViewPageEventArgs gvpIndex = new GridViewPageEventArgs(0);
                    gridviewStaff_PageIndexChanging(null, gvpIndex);
                }
                catch
                {
                }
            }
        }
    }
}
