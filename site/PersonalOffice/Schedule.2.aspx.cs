/*
 * Code-behind for a personal-office schedule page that styles its tab labels and fills a calendar
 * with per-day task counts. On every request InitPageShowType picks the highlighted tab from the
 * AffairID request value or the PeronsalOfficeMenuID cookie. On first load, Page_Load reapplies
 * those styles and, in affair mode, loads a WorkLog model and sends the parent frame to
 * AffairInfo.aspx with its page type; otherwise it clears the AffairInfo cookie and sends the
 * parent frame to About.aspx. For each rendered day, the calendar runs commandText_Schedule_All
 * for the current user and shows the row count in the link tooltip.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.ClsPublicClass;
using System.Data.SqlClient;

public partial class PersonalOffice_Schedule : System.Web.UI.Page
{
    #region SQL语句
    public static string commandText_Schedule_All = "SELECT CONVERT(varchar(10),W.[StartTime],120) AS [StartTime],CONVERT(varchar(10),W.[EndTime],120) AS [EndTime] ,W.[Content]"
                                                    + " FROM [T_WorkLog] W"
                                                    + " WHERE  W.[StartTime] IS NOT NULL AND  W.[EndTime] IS NOT NULL"
                                                    + " AND CONVERT(varchar(10),W.[StartTime],120) <= @Date AND CONVERT(varchar(10),W.[EndTime],120) >=@Date"
                                                    + " AND W.[ExecutorID]=@EmployeeID"
                                                    + " UNION ALL SELECT W.WorkDate AS [StartTime],W.WorkDate AS [EndTime] ,W.Content FROM [T_Work] W WHERE  W.[WorkDate] IS NOT NULL"
                                                    + " AND W.WorkDate=@Date AND W.[ExecutorID]=@EmployeeID";
    #endregion 
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the tab styling is rebuilt on every request; the first-load
        // block below then sets the same controls again.
        InitPageShowType();
        if (!IsPostBack)
        {
               bll.bllModel.WorkLog model;
               bll.WorkLog workLog = new bll.WorkLog();

               // Any AffairID value, even an empty one, selects affair mode; HttpRequest's indexer
               // also searches form fields, cookies and server variables, not just the query
               // string.
               if (Request["AffairID"] != null)
               {
                   lblPersonalSchedule.CssClass = "selectspan1";
                   lblDepartmentSchedule.CssClass = "selectspan";
                   lblAddAffair.CssClass = "selectspan";

                   this.txtAffairID.Text = Request["AffairID"].ToString();

                   this.tag1.Attributes["class"] = "";
                   this.tag2.Attributes["class"] = "";
                   this.tag3.Attributes["class"] = "selectli";

                   this.tpSchedule.ToolTip = "";
                   this.tpAffairInfo.ToolTip = "事务信息";
                   this.tpSchedule.Visible = false;
                   this.TabContainer1.ActiveTabIndex = 1; //激活当前TAB项 获取焦点
                   this.tpAffairInfo.Visible = true; 

                   if (!string.IsNullOrEmpty(Request["AffairID"].ToString()))
                   {
                       // int.Parse throws on a non-numeric AffairID, so only digits reach
                       // GetModel.
                       model = workLog.GetModel(int.Parse(Request["AffairID"].ToString())); 
                   }
                   else
                   {
                       model = new bll.bllModel.WorkLog();
                   }

                   // Guarantees a non-null model so model.PageType can be read below even when no
                   // record was found.
                   if (model==null)
                   {
                       model = new bll.bllModel.WorkLog();
                   }
                   // The AffairInfo cookie set to exactly "readOnly" adds status=readOnly to the
                   // target URL; any other value opens the affair page without that flag.
                   string flag = Operational.ClsPublicClass.Cookies_action.strReadcookie("AffairInfo");
                   if (flag == "readOnly")
                   {
                       string script = "<script language='javascript'>" + "parent.frmTabContainer.location.href = 'AffairInfo.aspx?affairtype=" + EncodeQueryValueForScript(model.PageType) + "&status=readOnly';" + "</script>";
                       Page.RegisterStartupScript("", script);
                   }
                   else
                   {
                       string script = "<script language='javascript'>" + "parent.frmTabContainer.location.href = 'AffairInfo.aspx?affairtype=" + EncodeQueryValueForScript(model.PageType) + "';" + "</script>";
                       Page.RegisterStartupScript("", script);
                   }
               }
               else
               {
                   lblPersonalSchedule.CssClass = "selectspan";
                   lblDepartmentSchedule.CssClass = "selectspan";
                   lblAddAffair.CssClass = "selectspan1";

                   this.tag1.Attributes["class"] = "";
                   this.tag2.Attributes["class"] = "";
                   this.tag3.Attributes["class"] = "selectli1";

                   this.tpSchedule.ToolTip = "";
                   this.tpAffairInfo.ToolTip = "";
                   this.tpSchedule.Visible = true;
                   this.TabContainer1.ActiveTabIndex = 0; //激活当前TAB项 获取焦点
                   this.tpAffairInfo.Visible = false; 
                   // Clearing the cookie here means a later affair view opens without the
                   // read-only flag unless the cookie is written again.
                   Cookies_action.strWritecookie("AffairInfo", "", 2, null);

                   string script = "<script language='javascript'>" + "parent.frmTabContainer.location.href = 'About.aspx';" + "</script>";
                   Page.RegisterStartupScript("", script);

               }

        }
    }

    /// <summary>
    /// Called once for each day cell the calendar draws, so every visible day opens its own
    /// connection and runs the query. The control's ToolTip is overwritten each time and ends up
    /// holding the date of the last cell rendered.
    /// </summary>
    protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
    {
        this.Calendar1.ToolTip = e.Day.Date.ToShortDateString();

        var model = bll.bllModel.Employee.TryGetCurrentUser();
        // With no current user the cell keeps its default text and no query runs.
        if (model != null)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(Operational.ClsPublicClass.SqlHelper.ConnectionString))
            {

                System.Data.DataTable dtSchedule = null;
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                SqlCommand cmd = new SqlCommand(commandText_Schedule_All, conn);
                // Formatted as yyyy-MM-dd to match the ten-character style-120 strings the SQL
                // compares against.
                cmd.Parameters.Add("@Date", SqlDbType.VarChar, 10).Value = e.Day.Date.ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@EmployeeID", SqlDbType.Int).Value = model.ID;
                // CloseConnection closes the connection when the reader is disposed; the outer
                // using disposes it as well.
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    ds = ClsPublicClass.GetDataSet(dr);
                    dtSchedule = ds.Tables[0];

                }

                // Appends a red copy of the day number whose tooltip gives the combined row count;
                // for example, two covering logs and one work item give "共安排3项事务". Days with no
                // rows still get the link, showing 0.
                e.Cell.Text = e.Cell.Text + "</br>" + "<a style='color:Red;' title='" + "共安排" + dtSchedule.Rows.Count + "项事务" + "'>" +
                    e.Day.DayNumberText + "</a>";
            }
        }

    }


    /// <summary>
    /// 用于从区域内的图片切换选项卡时设置相应的样式
    /// </summary>
    protected void InitPageShowType()
    {
        if (Request["AffairID"] != null)
        {
            lblPersonalSchedule.CssClass = "selectspan1";
            lblDepartmentSchedule.CssClass = "selectspan";
            lblAddAffair.CssClass = "selectspan";
            this.tag1.Attributes["class"] = "";
            this.tag2.Attributes["class"] = "";
            this.tag3.Attributes["class"] = "selectli";
            this.tpSchedule.ToolTip = "";
        }
        else
        {
            // Convert.ToInt32 turns a null cookie value into 0, which falls to the
            // personal-schedule default, while non-numeric text throws. 3 highlights the
            // department tab and 4 the add-affair tab.
            if (Convert.ToInt32(Operational.ClsPublicClass.Cookies_action.strReadcookie("PeronsalOfficeMenuID")) == 3)
            {
                lblPersonalSchedule.CssClass = "selectspan";
                lblDepartmentSchedule.CssClass = "selectspan1";
                lblAddAffair.CssClass = "selectspan";
                this.tag1.Attributes["class"] = "";
                this.tag2.Attributes["class"] = "selectli1";
                this.tag3.Attributes["class"] = "";
                this.tpSchedule.ToolTip = "";
            }
            else if (Convert.ToInt32(Operational.ClsPublicClass.Cookies_action.strReadcookie("PeronsalOfficeMenuID")) == 4)
            {
                lblPersonalSchedule.CssClass = "selectspan";
                lblDepartmentSchedule.CssClass = "selectspan";
                lblAddAffair.CssClass = "selectspan1";
                this.tag1.Attributes["class"] = "";
                this.tag2.Attributes["class"] = "";
                this.tag3.Attributes["class"] = "selectli1";
                this.tpSchedule.ToolTip = "";
            }
            else
            {
                lblPersonalSchedule.CssClass = "selectspan1";
                lblDepartmentSchedule.CssClass = "selectspan";
                lblAddAffair.CssClass = "selectspan";
                this.tag1.Attributes["class"] = "selectli";
                this.tag2.Attributes["class"] = "";
                this.tag3.Attributes["class"] = "";
                this.tpSchedule.ToolTip = "日程安排";
            }
        }

    }


    private static string EncodeQueryValueForScript(object value)
    {
        // URL-encodes first so the value is valid inside the query string, then JavaScript-encodes
        // so quotes and backslashes cannot end the single-quoted script literal. A null value
        // becomes an empty string.
        return HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Convert.ToString(value)));
    }

    protected void Calendar1_PreRender(object sender, EventArgs e)
    {
        // Set on every render so the calendar title always shows year and month.
        this.Calendar1.TitleFormat = TitleFormat.YearMonth;
    }

    protected void Calendar1_VisibleMonthChanged(object sender, MonthChangedEventArgs e)
    {

    }
}
