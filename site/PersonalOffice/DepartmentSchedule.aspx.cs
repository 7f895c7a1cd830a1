/*
 * Shows a month calendar of a department's affairs, with a dropdown to pick the department and
 * permission checks that hide the add-affair tab or lock the dropdown. InitDepAffairs loads one
 * month of affairs into AffairList, and Calendar1_DayRender reads that list to add a link to each
 * day cell an affair covers. AffairList lives for one request only, so it is filled in one of
 * three places: Page_Load on the first request, the month-change or department-change handler on
 * postback, or otherwise Calendar1_PreRender, which runs before the calendar renders its days.
 * Calendar1_PreRender also swaps the thread culture for localized day names and month titles.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;
using System.Threading;

public partial class PersonalOffice_DepartmentSchedule : System.Web.UI.Page
{
    /// <summary>
    /// Null until InitDepAffairs runs in this request; afterwards it holds only the affairs of the
    /// loaded month, possibly none.
    /// </summary>
    private List<Affair> AffairList;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int currentLanguage;
            try
            {
                currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblPersonalSchedule.Text = uiMsg.get(currentLanguage, "common.affair.PersonalSchedule");
            lblDepartmentSchedule.Text = uiMsg.get(currentLanguage, "common.affair.DepartmentSchedule");
            lblAddAffair.Text = uiMsg.get(currentLanguage, "common.affair.AddAffair");
            tpSchedule.HeaderText=uiMsg.get(currentLanguage, "common.menu.Schedule");
            tpAffairInfo.HeaderText = uiMsg.get(currentLanguage, "common.affair.AffairInfo");
            lblDepartment.Text = uiMsg.get(currentLanguage, "common.administration.Department") + uiMsg.get(currentLanguage, "common.label.Colon");
            //Init department list
            EndUser euFind = new EndUser();
            euFind.EndUserID = Session["oaUserID"].ToString();
            ProcessEndUserFind process = new ProcessEndUserFind();
            process.EndUser = euFind;
            process.Invoke();
            // If the user is not found, the dropdown is left as it is and the affair load below
            // uses whatever SelectedValue it has.
            if (process.IsFound)
            {
                Functions.DropDepartmentInit(dropDepartment, process.EndUser.Department.DepartmentID);
                // The user's own department is selected only if DropDepartmentInit put it in the
                // list.
                ListItem item = dropDepartment.Items.FindByValue(process.EndUser.Department.DepartmentID);
                if (item != null)
                {
                    dropDepartment.ClearSelection();
                    item.Selected = true;
                }
            }
            InitDepAffairs(DateTime.Now.Year, DateTime.Now.Month, dropDepartment.SelectedValue);

            // The add-affair tab shows only with a nonzero PORight that has bit 26 set (the binary
            // string converts to 67108864).
            if (Session["PORight"] != null && int.Parse(Session["PORight"].ToString()) != 0)
            {
                //添加部门日程事务的权限000100000000000000000000000000，判断是否有添加事务权限，无则不显示tag
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    //无效
                    tag3.Visible = false;
                }
            }
            else
            {
                tag3.Visible = false;
            }

            // The department dropdown stays enabled only with a nonzero DARight that has bit 19
            // set (524288); otherwise the preselected department cannot be changed.
            if (Session["DARight"] != null && int.Parse(Session["DARight"].ToString()) != 0)
            {
                //查看部门显示下拉菜单的权限000000000010000000000000000000
                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    //无效
                    dropDepartment.Enabled = false;
                }
            }
            else
            {
                dropDepartment.Enabled = false;
            }     
        }
    }
    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        // Days from neighbouring months are emptied and skipped, which matches the one-month load
        // in AffairList.
        if (e.Day.IsOtherMonth)
        {
            e.Cell.Controls.Clear();
            return;
        }
        e.Cell.Attributes.Add("style", "cursor:pointer;");
        if (this.AffairList != null)
        {
            Literal l;
            string clsName, EndUserNames;
            foreach (Affair affair in AffairList)
            {
                l=new Literal();
                // Complete wins over urgent, and important is added on top: urgent and important
                // gives "tUrgent tImportant", while complete and urgent gives "tComplete".
                if (affair.IsComplete)
                {
                    clsName = "tComplete";
                }
                else if (affair.IsUrgent)
                {
                    clsName = "tUrgent";
                }
                else
                {
                    clsName = "tNormal";
                }
                if (affair.IsImportant)
                {
                    clsName += " tImportant";
                }
                //get affairperson
                EndUserNames = string.Empty;
                AffairPerson filter = new AffairPerson();
                filter.AffairID = affair.AffairID;
                ProcessAffairPersonFind processAP = new ProcessAffairPersonFind();
                processAP.AffairPerson = filter;
                processAP.Invoke();               
                foreach (DataRow row in processAP.ResultSet.Tables[0].Rows)
                {
                    EndUserNames += row["EndUserName"].ToString() + ",";
                }
                // Drops the trailing comma the loop always adds, so "A,B," becomes "A,B"; with no
                // persons the string stays empty.
                if (!string.IsNullOrEmpty(EndUserNames) && EndUserNames.LastIndexOf(',') == EndUserNames.Length - 1)
                {
                    EndUserNames = EndUserNames.Substring(0, EndUserNames.Length - 1 );
                }
                // The range is inclusive and compares dates only: an affair from the 3rd to the
                // 5th shows on the 3rd, 4th and 5th, whatever its times of day.
                if (e.Day.Date >= affair.StartDate.Date && e.Day.Date <= affair.EndDate.Date)
                {
                    //limit to 12
                    string linkText = StringProcessor.getSubStr(affair.AffairName, 12);
                    
                    // The ID is JavaScript-encoded and then attribute-encoded for the onclick
                    // call. The tooltip carries the name and the person list separated by a
                    // literal <br/>, the content attribute holds the full content, and the link
                    // text is the HTML-encoded short name. Each link starts with <br/> so affairs
                    // stack in the cell.
                    l.Text = "<br/><a href='#' onclick='javascript:AffairEdit(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(affair.AffairID)) + "\")' title='" + HttpUtility.HtmlAttributeEncode(affair.AffairName) + "<br/>(" + HttpUtility.HtmlAttributeEncode(EndUserNames) + ")' class='" + clsName
                        + "'  content='" + HttpUtility.HtmlAttributeEncode(affair.AffairContent) + "'>" + HttpUtility.HtmlEncode(linkText) + "</a>";

                    
                    e.Cell.Controls.Add(l);
                }
            }           
        }
    }
    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        int currentLanguage;
        try
        {
            currentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            currentLanguage = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();
        Thread cThrd = Thread.CurrentThread;
        // The current culture may be read-only, so a copy is changed and then installed on the
        // thread.
        CultureInfo ci = (CultureInfo)cThrd.CurrentCulture.Clone();
        // DayNames is indexed from Sunday, so WeekDay7 fills the Sunday slot and WeekDay1 to
        // WeekDay6 fill Monday to Saturday.
        ci.DateTimeFormat.DayNames = new string[] { uiMsg.get(currentLanguage, "common.affair.WeekDay7"), uiMsg.get(currentLanguage, "common.affair.WeekDay1"),
            uiMsg.get(currentLanguage,"common.affair.WeekDay2"),uiMsg.get(currentLanguage,"common.affair.WeekDay3"),uiMsg.get(currentLanguage,"common.affair.WeekDay4"),
            uiMsg.get(currentLanguage,"common.affair.WeekDay5"),uiMsg.get(currentLanguage, "common.affair.WeekDay6") };

        // Language 3 gets a plain numeric pattern; other languages get "yyyy" + year label + " MM"
        // + month label.
        if (currentLanguage == 3)
        {
            ci.DateTimeFormat.YearMonthPattern = "yyyy-MM";
        }
        else
        {
            ci.DateTimeFormat.YearMonthPattern = "yyyy" + uiMsg.get(currentLanguage, "common.label.Year") + " MM" + uiMsg.get(currentLanguage, "common.label.Month");
        }
        ci.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
        // Installing this culture affects the calendar rendering that follows and anything else
        // formatted later in this request.
        cThrd.CurrentCulture = ci;
        // This covers postbacks where neither the month nor the department changed. VisibleDate is
        // MinValue until the calendar has been navigated, so the current month is used then.
        if (this.AffairList == null)
        {
            DateTime shown = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
            InitDepAffairs(shown.Year, shown.Month, dropDepartment.SelectedValue);
        }
    }
    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {
        InitDepAffairs(e.NewDate.Date.Year, e.NewDate.Date.Month, dropDepartment.SelectedValue);
    }
    private void InitDepAffairs(int year, int month,string DepartmentID)
    {
        //Get start and end date
        DateTime from = DateTime.Parse(year.ToString() + "-" + month.ToString() + "-1");
        DateTime to;
        if (month == 12)
        {
            to = DateTime.Parse((year + 1).ToString() + "-1-1");
        }
        else
        {
            to = DateTime.Parse(year.ToString() + "-" + (month + 1).ToString() + "-1");
        }

        ProcessAffairsFindByDepartment process = new ProcessAffairsFindByDepartment();
        process.FromDate = from;
        process.ToDate = to;
        process.DepartmentID=DepartmentID;
        process.Invoke();
        //Init affair list
        AffairList = new List<Affair>();
        if (process.IsFound)
        {
            Affair affair;
            foreach (DataRow row in process.ResultSet.Tables[0].Rows)
            {
                affair = new Affair();
                affair.AffairID = row["AffairID"].ToString();
                affair.AffairName = row["AffairName"].ToString();
                affair.AffairContent = row["AffairContent"].ToString();
                affair.StartDate = DateTime.Parse(row["StartDate"].ToString());
                affair.EndDate = DateTime.Parse(row["EndDate"].ToString());
                affair.IsImportant = bool.Parse(row["IsImportant"].ToString());
                affair.IsUrgent = bool.Parse(row["IsUrgent"].ToString());
                affair.IsComplete = bool.Parse(row["IsComplete"].ToString());
                AffairList.Add(affair);
            }
        }        
    }
    protected void dropDepartment_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the month on display for the newly chosen department, falling back to the
        // current month when VisibleDate is unset.
        DateTime shown = Calendar1.VisibleDate == DateTime.MinValue ? DateTime.Now : Calendar1.VisibleDate;
        InitDepAffairs(shown.Year, shown.Month, dropDepartment.SelectedValue);
    }
}
