/*
 * Serves the HR resume search page: on first load it localizes labels, fills the filter dropdowns,
 * sets the grid page size from the user's saved setting, and hides the controls the session's HR
 * rights do not grant. A search builds a Resume filter from the form and runs ProcessResumesFind.
 * The grid's columns are rebuilt, it is bound to the result set with ResumeID as its data key, and
 * then the pager row is filled in. Paging, whether through the pager links or the typed page
 * number, repeats the same search from the current form values, because no result set is kept
 * between postbacks.
 */
using System;
using System.Configuration;
using System.Data;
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

public partial class HR_ResumeManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first GET; after that, labels, dropdown items and
        // visibility are restored from view state, so rebuilding them on postback would wipe the
        // user's selected filters.
        if (!IsPostBack)
        {
            int lang;

            // The language code falls back to 3 whenever the session value is missing
            // (null.ToString throws) or not numeric; the same fallback is repeated in each handler
            // that needs a language.
            try
            {
                lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();


            //获取用户默认的分页数
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            // The user's valid setting is looked up by the session user ID, and its
            // RecordNumberPerPage becomes the grid's page size for the whole visit.
            setting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind proccessSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
            proccessSettingFind.Setting = setting;
            proccessSettingFind.GetValidSetting();
            gridviewCommon.PageSize = proccessSettingFind.Setting.RecordNumberPerPage;


            lblResumeManagement.Text = uiMsg.get(lang, "common.HR.ResumeManagement");//简历管理
            lblInterviewRecord.Text = uiMsg.get(lang, "common.HR.InterviewRecord");//面试记录
            tpResumeList.HeaderText = uiMsg.get(lang, "common.HR.ResumeList");//简历列表
            tpResumeContent.HeaderText = uiMsg.get(lang, "common.HR.ResumeContent");//简历内容
            tpNewResume.HeaderText = uiMsg.get(lang, "common.HR.NewResume");//新建简历
            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");//查询条件
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");//没有找到相关信息！
            lblFullName.Text = uiMsg.get(lang, "common.HR.FullName") + uiMsg.get(lang, "common.label.Colon");//姓名：
            lblPersonnelStatus.Text = uiMsg.get(lang, "common.HR.PersonnelStatus") + uiMsg.get(lang, "common.label.Colon");//人员状况：
            lblPersonnelLevel.Text = uiMsg.get(lang, "common.HR.TalentLevel") + uiMsg.get(lang, "common.label.Colon");//人才等级：
            lblMaritalStatus.Text = uiMsg.get(lang, "common.HR.MaritalStatus") + uiMsg.get(lang, "common.label.Colon");//婚姻状况：
            lblEducation.Text = uiMsg.get(lang, "common.HR.Education") + uiMsg.get(lang, "common.label.Colon");//学历：
            lblIndustriesInWhich.Text = uiMsg.get(lang, "common.CRM.Industry") + uiMsg.get(lang, "common.label.Colon");//行业：
            lblTechnicalTitle.Text = uiMsg.get(lang, "common.HR.TechnicalTitle") + uiMsg.get(lang, "common.label.Colon");//职称：
            lblExpectedSalary.Text = uiMsg.get(lang, "common.HR.ExpectedSalary") + uiMsg.get(lang, "common.label.Colon");//期待薪水：
            lblKeyword.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");//关键字：
            btnOK.Text = uiMsg.get(lang, "common.button.OK");//确定
            lblGender.Text = uiMsg.get(lang,"common.administration.Gender")+uiMsg.get(lang,"common.label.Colon");//性别

            // Each lookup dropdown is filled by category ID and language, any preselected item is
            // cleared, and a blank item is put at index 0 so "no filter" is the default choice;
            // the blank value "" is passed straight into the Resume filter on search.
            Functions.DropControlInitWithID(dropPersonnelStatus, 34, lang);
            dropPersonnelStatus.ClearSelection();
            dropPersonnelStatus.Items.Insert(0, new ListItem("", ""));

            Functions.DropControlInitWithID(dropPersonnelLevel, 35, lang);
            dropPersonnelLevel.ClearSelection();
            dropPersonnelLevel.Items.Insert(0, new ListItem("", ""));

            // Unlike the other blank items, the blank gender item carries "2" rather than "",
            // because btnOK_Click and gridviewCommon_PageIndexChanging run Int32.Parse on the
            // selected value, and an empty string would throw there.
            dropGender.Items.Add(new ListItem("", "2"));
            dropGender.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Male"), ((int)FenlaNor.Common.Gender.Male).ToString()));
            dropGender.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Female"), ((int)FenlaNor.Common.Gender.Female).ToString()));

            Functions.DropControlInitWithID(dropMaritalStatus, 21, lang);
            dropMaritalStatus.ClearSelection();
            dropMaritalStatus.Items.Insert(0, new ListItem("", ""));

            Functions.DropControlInitWithID(dropEducation, 20, lang);
            dropEducation.ClearSelection();
            dropEducation.Items.Insert(0, new ListItem("", ""));

            Functions.DropControlInitWithID(dropIndustriesInWhich, 5, lang);
            dropIndustriesInWhich.ClearSelection();
            dropIndustriesInWhich.Items.Insert(0, new ListItem("", ""));
            Functions.DropControlInitWithID(dropTechnicalTitle, 40, lang);
            dropTechnicalTitle.ClearSelection();
            dropTechnicalTitle.Items.Insert(0, new ListItem("", ""));

            Functions.DropControlInitWithID(dropExpectedSalary, 47, lang);
            dropExpectedSalary.ClearSelection();
            dropExpectedSalary.Items.Insert(0, new ListItem("", ""));
            //控制页面可操作元素的权限


            if (Session["HRRight"] == null || (int.Parse(Session["HRRight"].ToString()) == 0))
            {
                tag2.Visible = false; //面试记录
                btnOK.Visible = false;
                tpNewResume.Visible = false;//新建简历
                return;
            }
            else
            {
                //新建简历
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    btnOK.Visible = false;
                    tpNewResume.Visible = false;
                }
                //面试记录
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    tag2.Visible = false; 
                }
            }
        }
    }
    /// <summary>
    /// Adds client-side hover highlighting to each data row, and makes a click open the row's
    /// resume through the page script ResumeEdit.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's original background colour is stored in the script variable c on mouseover
            // so that mouseout can put it back.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // DataKeys holds a value only because DataKeyNames is set to ResumeID before DataBind
            // in both binding handlers; this event fires during DataBind, so moving that
            // assignment after the bind would break the row lookup.
            e.Row.Attributes.Add("onclick", "javascript:ResumeEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    /// <summary>
    /// Runs the search from the current filter controls, then either shows the results grid or the
    /// no-data panel.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        FenlaNor.Common.Resume resumeFind = new FenlaNor.Common.Resume();
        resumeFind.FullName = txtFullName.Text.Trim();
        resumeFind.PersonnelStatus = dropPersonnelStatus.SelectedValue;
        resumeFind.PersonnelLevel = dropPersonnelLevel.SelectedValue;
        // Parsing cannot fail on the blank gender choice because that item's value is "2" (see
        // Page_Load).
        resumeFind.Gender = Int32.Parse(dropGender.SelectedValue);
        resumeFind.MaritalStatus = dropMaritalStatus.SelectedValue;
        resumeFind.Education = dropEducation.SelectedValue;
        resumeFind.IndustriesInWhich = dropIndustriesInWhich.SelectedValue;
        resumeFind.TechnicalTitle = dropTechnicalTitle.SelectedValue;
        resumeFind.ExpectedSalary = dropExpectedSalary.SelectedValue;

        FenlaNor.BusinessLogic.ProcessResumesFind resume = new FenlaNor.BusinessLogic.ProcessResumesFind();
        resume.Resume = resumeFind;
        // The free-text keyword travels separately from the Resume filter object, through the
        // strKeyworkd property.
        resume.strKeyworkd = txtKeyword.Text.Trim();
        resume.Invoke();
        if (resume.IsFound)
        {
            divNodata.Visible = false;
            // Columns are rebuilt before binding so their headers follow the current language;
            // GridViewInit clears them first, so repeated searches do not stack duplicate columns.
            GridViewInit(uiMsg, lang);
            gridviewCommon.DataSource = resume.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ResumeID" };
            gridviewCommon.DataBind();
            // SetPager must come after DataBind, because BottomPagerRow exists only once the grid
            // has been bound. The row count passed in is the full result set, not just the current
            // page.
            SetPager(lang, gridviewCommon, resume.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            //没有符合条件的记录
            gridviewCommon.DataBind();
            divNodata.Visible = true;
        }
    }
    /// <summary>
    /// Builds the eleven result columns in display order, with headers from the message manager;
    /// gender uses a template column, and every other column is a plain bound field.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first makes the method safe to call on every search or page change.
        gridviewCommon.Columns.Clear();

        //组织gridview网格
        BoundField boundFieldFullName = new BoundField();
        boundFieldFullName.HeaderText = uiMsg.get(lang, "common.HR.FullName");
        boundFieldFullName.DataField = "FullName";


        BoundField boundFieldForeignName = new BoundField();
        boundFieldForeignName.HeaderText = uiMsg.get(lang, "common.administration.ForeignName");
        boundFieldForeignName.DataField = "ForeignName";

        TemplateField TemplateFieldGender = new TemplateField();
        TemplateFieldGender.HeaderText = uiMsg.get(lang, "common.administration.Gender");
        // Gender is rendered by GridViewItemTemplate, which is given the field name and the
        // language instead of binding the raw value.
        TemplateFieldGender.ItemTemplate = new GridViewItemTemplate("Gender",lang);

        BoundField boundFieldEducation = new BoundField();
        boundFieldEducation.HeaderText = uiMsg.get(lang, "common.HR.Education");
        // The education text comes from one of five language-specific columns: lang 1 reads
        // eDataValue1, lang 3 reads eDataValue3, and so on. A language code outside 1 to 5 leaves
        // this column with no DataField.
        switch (lang)
        {
            case 1:
                boundFieldEducation.DataField = "eDataValue1";
                break;
            case 2:
                boundFieldEducation.DataField = "eDataValue2";
                break;
            case 3:
                boundFieldEducation.DataField = "eDataValue3";
                break;
            case 4:
                boundFieldEducation.DataField = "eDataValue4";
                break;
            case 5:
                boundFieldEducation.DataField = "eDataValue5";
                break;
        }

        BoundField boundFieldGraduateInstitution = new BoundField();
        boundFieldGraduateInstitution.HeaderText = uiMsg.get(lang, "common.HR.GraduateInstitution");
        boundFieldGraduateInstitution.DataField = "GraduateInstitution";

        BoundField boundFieldSpecialty = new BoundField();
        boundFieldSpecialty.HeaderText = uiMsg.get(lang, "common.HR.Specialty");
        boundFieldSpecialty.DataField = "Specialty";

        BoundField boundFieldPhone = new BoundField();
        boundFieldPhone.HeaderText = uiMsg.get(lang, "common.administration.Phone");
        boundFieldPhone.DataField = "Phone";

        BoundField boundFieldMobileTelephone = new BoundField();
        boundFieldMobileTelephone.HeaderText = uiMsg.get(lang, "common.administration.MobileTelephone");
        boundFieldMobileTelephone.DataField = "MobileTelephone";

        BoundField boundFieldResidence = new BoundField();
        boundFieldResidence.HeaderText = uiMsg.get(lang, "common.HR.CurrentResidence");
        boundFieldResidence.DataField = "Residence";

        BoundField boundFieldCreateTime = new BoundField();
        boundFieldCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        boundFieldCreateTime.DataField = "CreateTime";

        BoundField boundFieldModifyTime = new BoundField();
        boundFieldModifyTime.HeaderText = uiMsg.get(lang, "common.label.LastUpdateTime");
        boundFieldModifyTime.DataField = "ModifyTime";


        gridviewCommon.Columns.Add(boundFieldFullName);

        gridviewCommon.Columns.Add(boundFieldForeignName);

        gridviewCommon.Columns.Add(TemplateFieldGender);

        gridviewCommon.Columns.Add(boundFieldEducation);

        gridviewCommon.Columns.Add(boundFieldGraduateInstitution);

        gridviewCommon.Columns.Add(boundFieldSpecialty);

        gridviewCommon.Columns.Add(boundFieldPhone);

        gridviewCommon.Columns.Add(boundFieldMobileTelephone);

        gridviewCommon.Columns.Add(boundFieldResidence);

        gridviewCommon.Columns.Add(boundFieldCreateTime);

        gridviewCommon.Columns.Add(boundFieldModifyTime);

    }
    /// <summary>
    /// Finds the pager-template controls in the bottom pager row and hands them, with the total row
    /// count, to Functions.GridViewPager to fill in the totals and navigation.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // BottomPagerRow is null when the grid shows no pager, for example when all results fit on
        // one page. The empty catch lets a search succeed in that case, and in any other pager
        // failure, without updating the pager.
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
    /// <summary>
    /// Handles a page change by setting the new index and then re-running the search and rebinding,
    /// since the result set is not cached.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The index is set before DataBind so that the bind renders the requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;
        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }
        UIMessageManager uiMsg = UIMessageManager.getInstance();
        FenlaNor.Common.Resume resumeFind = new FenlaNor.Common.Resume();
        resumeFind.FullName = txtFullName.Text.Trim();
        resumeFind.PersonnelStatus = dropPersonnelStatus.SelectedValue;
        resumeFind.PersonnelLevel = dropPersonnelLevel.SelectedValue;
        resumeFind.Gender = Int32.Parse(dropGender.SelectedValue);
        resumeFind.MaritalStatus = dropMaritalStatus.SelectedValue;
        resumeFind.Education = dropEducation.SelectedValue;
        resumeFind.IndustriesInWhich = dropIndustriesInWhich.SelectedValue;
        resumeFind.TechnicalTitle = dropTechnicalTitle.SelectedValue;
        resumeFind.ExpectedSalary = dropExpectedSalary.SelectedValue;

        FenlaNor.BusinessLogic.ProcessResumesFind resume = new FenlaNor.BusinessLogic.ProcessResumesFind();
        resume.Resume = resumeFind;
        resume.strKeyworkd = txtKeyword.Text.Trim();
        resume.Invoke();

        if (resume.IsFound)
        {
            GridViewInit(uiMsg,lang);
            gridviewCommon.DataSource = resume.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ResumeID" };
            gridviewCommon.DataBind();

            // The page-number box shows a 1-based page, so PageIndex 2 is displayed as "3". Here,
            // unlike in SetPager, a missing pager row is not caught.
            TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
            inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            SetPager(lang, gridviewCommon, resume.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;
        }
        else
        {
            // When nothing is found, only the message label is refreshed; divNodata's visibility
            // and the grid's current contents are left as they were.
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// Handles the pager's "go" button, turning the typed page number into a page change.
    /// </summary>
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                // The typed number is 1-based, so "4" becomes page index 3. The handler is then
                // called directly with a null sender, which it never reads.
                int pageIndex = int.Parse(inPageNum.Text);
                GridViewPageEventArgs newE = new GridViewPageEventArgs(pageIndex - 1);
                gridviewCommon_PageIndexChanging(null, newE);
            }
            catch
            {
                // If the text is not a number, or the jump throws for any other reason, the grid
                // falls back to the first page (index 0); a second failure is ignored.
                try
                {
                    GridViewPageEventArgs newE = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, newE);
                }
                catch
                {
                }
            }

        }
    }
}
