/*
 * Shows a searchable, paged grid of interview assessment records, filtered by an interview date
 * range and a candidate name. On the first request, Page_Load fills the localized captions and
 * takes the page size and default date range from the current user's settings. btnOK_Click runs
 * the search, rebuilds the grid columns, binds the rows and fills the custom pager. The page does
 * not keep the result set, so gridviewCommon_PageIndexChanging runs the same search again for
 * every page change. gridviewCommon_RowCommand sends a typed page number to that handler.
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
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
public partial class HR_InterviewRecord : System.Web.UI.Page
{
    /// <summary>
    /// Sets the captions, the page size and the default date range once. Every later handler reads
    /// its inputs back from these controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so a postback does not reset the dates or the name the
        // user entered.
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // The session value is parsed as a short and widened to int. A missing key throws
                // on ToString(), and a non-numeric value throws on Parse. Both fall back to
                // language 3.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            FenlaNor.Common.Setting objSetting = new Setting();
            // Unlike the language, the user ID has no fallback, so a missing session entry throws
            // here.
            objSetting.EndUserID = Session["oaUserID"].ToString();
            FenlaNor.BusinessLogic.ProcessSettingFind objSettingFind;
            objSettingFind = new ProcessSettingFind();
            objSettingFind.Setting = objSetting;
            objSettingFind.GetValidSetting();
            // The per-user setting sets how many rows each grid page holds, and so how many pages
            // the pager shows.
            gridviewCommon.PageSize = objSettingFind.Setting.RecordNumberPerPage;

            lblResumeManagement.Text = uiMsg.get(lang, "common.HR.ResumeManagement");
            lblInterviewRecord.Text = uiMsg.get(lang, "common.HR.InterviewRecord");

            lblQueryConditions.Text = uiMsg.get(lang, "common.label.QueryConditions");
            // Each caption is a message looked up by language and key, with the localized colon
            // added after it.
            lblDate.Text = uiMsg.get(lang, "common.HR.InterviewTime") + uiMsg.get(lang, "common.label.Colon");
            // The text box is read-only, so dates are picked through the calendar extender. Its
            // format is the same "yyyy/MM/dd" string that DateTime.Parse later reads.
            txtStartTime.Attributes.Add("readonly", "true");
            // Start date is today minus the user's default range. For example, a range of 30 gives
            // the date 30 days before today.
            txtStartTime.Text = DateTime.Now.Date.AddDays(-objSettingFind.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
            CalendarExtenderStartTime.Format = "yyyy/MM/dd";
            txtEndTime.Attributes.Add("readonly", "true");
            txtEndTime.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderEndTime.Format = "yyyy/MM/dd";
            btnOK.Text = uiMsg.get(lang, "common.button.OK");
            lblCandidateName.Text = uiMsg.get(lang, "common.HR.CandidateName") + uiMsg.get(lang, "common.label.Colon");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            // Tab headers reuse the same message keys as the other captions.
            tpInterviewList.HeaderText = uiMsg.get(lang, "common.HR.InterviewRecord");
            tpInterviewInfo.HeaderText = uiMsg.get(lang, "common.HR.InterviewAssessmentForm");
        }
    }

    /// <summary>
    /// Runs a new search from the current filter controls and shows the first page of results.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Same language fallback as in Page_Load: any failure to read the session value gives 3.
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

        FenlaNor.Common.InterviewAssessment objInterviewAssessment = new InterviewAssessment();
        objInterviewAssessment.StartTime = DateTime.Parse(txtStartTime.Text);
        // A parsed end date is midnight at the start of that day. Adding one day moves the bound
        // to the following midnight, so interviews later on the chosen end day fall inside the
        // range.
        objInterviewAssessment.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);

        FenlaNor.Common.Resume objResume = new Resume();
        // The candidate name text is passed as typed, including when it is empty.
        objResume.FullName = txtCandidateName.Text;

        FenlaNor.BusinessLogic.ProcessInterviewAssessmentsFindbyConditions objFind;
        objFind = new ProcessInterviewAssessmentsFindbyConditions();
        objFind.InterviewAssessment = objInterviewAssessment;
        objFind.Resume = objResume;
        // Invoke performs the query and sets IsFound and ResultSet, which are read next.
        objFind.Invoke();
        if (objFind.IsFound)
        {
            divNodata.Visible = false;
            // Goes back to page 0, because a new search may have fewer pages than the page the
            // grid was on.
            gridviewCommon.PageIndex = 0;
            // Columns are rebuilt before every bind. GridViewInit clears them first, so repeated
            // searches do not add duplicate columns.
            GridViewInit(uiMsg, lang);

            gridviewCommon.DataSource = objFind.ResultSet;
            // The key is what gridviewCommon_RowDataBound reads to build each row's click action.
            gridviewCommon.DataKeyNames = new string[] { "InterviewAssessmentID" };
            gridviewCommon.DataBind();

            // The row count of the first table is the total record count passed to the pager.
            this.SetPager(lang, gridviewCommon, objFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewCommon.DataBind();
            // Shows the not-found block. The found branch hides it again.
            divNodata.Visible = true;
        }
    }


    /// <summary>
    /// Clears the grid's columns and adds them again in a fixed order, with headers localized by
    /// lang.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewCommon.Columns.Clear();
        BoundField date = new BoundField();
        date.HeaderText = uiMsg.get(lang, "common.HR.InterviewTime");
        date.DataField = "StartTime";

        BoundField fullName = new BoundField();
        fullName.HeaderText = uiMsg.get(lang, "common.HR.FullName");
        fullName.DataField = "FullName";

        BoundField foreignName = new BoundField();
        foreignName.HeaderText = uiMsg.get(lang, "common.administration.ForeignName");
        foreignName.DataField = "ForeignName";

        // Gender and birthday are rendered through GridViewItemTemplate, given the column name and
        // the language, instead of being bound directly.
        TemplateField gender = new TemplateField();
        gender.HeaderText = uiMsg.get(lang, "common.administration.Gender");
        gender.ItemTemplate = new GridViewItemTemplate("Gender", lang);

        TemplateField birthday = new TemplateField();
        birthday.HeaderText = uiMsg.get(lang, "common.CRM.Birthday");
        birthday.ItemTemplate = new GridViewItemTemplate("Birthday", lang);

        BoundField graduateInstitution = new BoundField();
        graduateInstitution.HeaderText = uiMsg.get(lang, "common.HR.GraduateInstitution");
        graduateInstitution.DataField = "GraduateInstitution";

        BoundField specialty = new BoundField();
        specialty.HeaderText = uiMsg.get(lang, "common.HR.Specialty");
        specialty.DataField = "Specialty";

        BoundField education = new BoundField();
        education.HeaderText = uiMsg.get(lang, "common.HR.Education");



        BoundField decision = new BoundField();
        decision.HeaderText = uiMsg.get(lang, "common.HR.TrialDecision");

        // Education and trial decision come from numbered columns chosen by language: lang 2 reads
        // EdDataValue2 and InDataValue2. For a lang outside 1–5, neither DataField is set.
        switch (lang)
        {
            case 1:
                education.DataField = "EdDataValue1";
                decision.DataField = "InDataValue1";
                break;
            case 2:
                education.DataField = "EdDataValue2";
                decision.DataField = "InDataValue2";
                break;
            case 3:
                education.DataField = "EdDataValue3";
                decision.DataField = "InDataValue3";
                break;
            case 4:
                education.DataField = "EdDataValue4";
                decision.DataField = "InDataValue4";
                break;
            case 5:
                education.DataField = "EdDataValue5";
                decision.DataField = "InDataValue5";
                break;
        }

        BoundField residence = new BoundField();
        residence.HeaderText = uiMsg.get(lang, "common.HR.CurrentResidence");
        residence.DataField = "Residence";

        BoundField department = new BoundField();
        department.HeaderText = uiMsg.get(lang, "common.HR.ApplicationDepartment");
        department.DataField = "ApplicationDepartment";

        BoundField position = new BoundField();
        position.HeaderText = uiMsg.get(lang, "common.HR.CandidatePosition");
        position.DataField = "CandidatePosition";

        BoundField interviewer = new BoundField();
        interviewer.HeaderText = uiMsg.get(lang, "common.HR.Interviewer");
        interviewer.DataField = "Interviewers";


        // The order of these Add calls is the on-screen order. The decision column is created
        // before residence but is added last.
        gridviewCommon.Columns.Add(date);
        gridviewCommon.Columns.Add(fullName);
        gridviewCommon.Columns.Add(foreignName);
        gridviewCommon.Columns.Add(gender);
        gridviewCommon.Columns.Add(birthday);
        gridviewCommon.Columns.Add(graduateInstitution);
        gridviewCommon.Columns.Add(specialty);
        gridviewCommon.Columns.Add(education);
        gridviewCommon.Columns.Add(residence);
        gridviewCommon.Columns.Add(department);
        gridviewCommon.Columns.Add(position);
        gridviewCommon.Columns.Add(interviewer);
        gridviewCommon.Columns.Add(decision);
    }

    /// <summary>
    /// Adds a hover highlight and a click action to each data row. Header, footer and pager rows
    /// are skipped.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's previous background colour is saved in the script variable c, which
            // onmouseout restores.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // DataKeys is indexed by the row's position on the current page. A click passes that
            // row's InterviewAssessmentID to the client-side InterviewEdit function.
            e.Row.Attributes.Add("onclick", "javascript:InterviewEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Finds the controls in the grid's bottom pager row and passes them to Functions.GridViewPager
    /// with the total row count.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // If no pager row is rendered, BottomPagerRow is null and FindControl throws. The empty
        // catch ignores this and any other exception, so the grid still shows without pager text.
        try
        {
            System.Web.UI.WebControls.Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as System.Web.UI.WebControls.Label;
            System.Web.UI.WebControls.LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as System.Web.UI.WebControls.LinkButton;
            System.Web.UI.WebControls.Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as System.Web.UI.WebControls.Button;
            System.Web.UI.WebControls.Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as System.Web.UI.WebControls.Label;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Runs the search again with the current filters and binds the requested page.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before binding, so DataBind renders the requested page.
        gridviewCommon.PageIndex = e.NewPageIndex;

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

        FenlaNor.Common.InterviewAssessment objInterviewAssessment = new InterviewAssessment();
        objInterviewAssessment.StartTime = DateTime.Parse(txtStartTime.Text);
        objInterviewAssessment.EndTime = DateTime.Parse(txtEndTime.Text).AddDays(1);

        FenlaNor.Common.Resume objResume = new Resume();
        objResume.FullName = txtCandidateName.Text;

        FenlaNor.BusinessLogic.ProcessInterviewAssessmentsFindbyConditions objFind;
        objFind = new ProcessInterviewAssessmentsFindbyConditions();
        objFind.InterviewAssessment = objInterviewAssessment;
        objFind.Resume = objResume;
        objFind.Invoke();
        if (objFind.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewCommon.DataSource = objFind.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "InterviewAssessmentID" };
            gridviewCommon.DataBind();

            // The pager row can be null. When it exists, the box shows the page as 1-based:
            // PageIndex 2 shows "3".
            if (gridviewCommon.BottomPagerRow != null)
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                inPageNum.Text = (gridviewCommon.PageIndex + 1).ToString();
            }
            this.SetPager(lang, gridviewCommon, objFind.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;

        }
        else
        {
            // Only the message text is reset here. The not-found block's visibility is left
            // unchanged.
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// Handles the pager's "go" command by jumping to the page number typed in the pager box.
    /// </summary>
    protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
                int result = int.Parse(inPageNum.Text);
                // The typed number is 1-based and the grid index is 0-based, so typing 3 asks for
                // index 2.
                GridViewPageEventArgs gvpe = new GridViewPageEventArgs(result - 1);
                gridviewCommon_PageIndexChanging(null, gvpe);
            }
            catch
            {
                // If the text is empty or not a number, or the page change throws, the handler
                // goes to the first page. A failure of that step is ignored as well.
                try
                {
                    GridViewPageEventArgs gvpe = new GridViewPageEventArgs(0);
                    gridviewCommon_PageIndexChanging(null, gvpe);
                }
                catch
                {
                }
            }
        }
    }
}
