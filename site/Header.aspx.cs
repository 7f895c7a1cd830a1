/*
 * Builds the top header frame for a logged-in user and handles logout. On the first load it checks
 * that a user code is in session. It then fills the user name, gender icon and localized menu
 * labels, sets the weather frame source and writes a localized date. The language comes from the
 * session key oaCurrentLanguage, falls back to English, and is passed to every message lookup.
 * When no user is present, and when the exit button is clicked, the same six session keys are
 * blanked and a script sends the parent window to the login page; the exit path writes a logout
 * log entry first.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Permission;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
public partial class Header : System.Web.UI.Page
{
    /// <summary>
    /// All the setup runs only on the first request, so postbacks such as the exit click skip it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            int intLanguage;
            try
            {
                // A null session value makes ToString throw, and an empty or non-numeric string
                // makes Parse throw; the catch covers both, so after logout has blanked the key
                // the header falls back to English.
                intLanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intLanguage = LanguageManager.ENGLISH;
            }
            // The logged-in test is only a non-null, non-empty user code; the other user keys
            // below are read without null checks, so they must be set together with it.
            if (Session["oaUserCode"] != null && Session["oaUserCode"].ToString() != "")
            {
                this.lblUserName.Text = Session["oaUserName"].ToString();
                if (Session["oaUserForeignName"] != null && Session["oaUserForeignName"].ToString() !="")
                {
                    // For example, name "Li" with foreign name "Lee" shows "Li (Lee)"; an empty
                    // foreign name adds nothing.
                    this.lblUserName.Text = this.lblUserName.Text + " (" + Session["oaUserForeignName"] + ")";
                } 

                // A parsed gender of 0 picks the girl icon, and any other number picks the boy
                // icon.
                if (Int16.Parse(Session["oaUserGender"].ToString()) == 0)
                    this.imgGender.Src = "Images/Main/girl.png";
                else
                    this.imgGender.Src = "Images/Main/boy.png";

                UIMessageManager msgMgr = UIMessageManager.getInstance();
                this.lblDesktop.Text = msgMgr.get(intLanguage,"common.label.Desktop");
                this.lblSetting.Text = msgMgr.get(intLanguage,"common.label.Setting");
                this.lblLockScreen.Text = msgMgr.get(intLanguage, "common.label.LockScreen");
                this.lblExit.Text = msgMgr.get(intLanguage,"common.label.Exit");
                this.aSetting.HRef = "Administration/PersonalSettings.aspx";
                // The settings page opens in the frame named desktopFrame instead of replacing the
                // header.
                this.aSetting.Target = "desktopFrame";

                this.lblOnlineStatus.Text = msgMgr.get(intLanguage, "common.label.Online");
                this.lblNetworkDisk.Text =msgMgr.get(intLanguage,"common.label.NetworkDisk");
                this.lblProjectManagement.Text = msgMgr.get(intLanguage,"common.menu.ProjectManagement");
                this.lblWorkflow.Text = msgMgr.get(intLanguage,"common.menu.Workflow");
                this.lblSchedule.Text = msgMgr.get(intLanguage,"common.label.Schedule");

                //查询天气
                Setting currentSetting = new Setting();
                // The lookup is keyed only by the end-user ID; Invoke sets IsFound and, when a row
                // exists, fills the Setting that carries the user's weather link.
                currentSetting.EndUserID = Session["oaUserID"].ToString();
                ProcessSettingFind psf = new ProcessSettingFind();
                psf.Setting = currentSetting;
                psf.Invoke();

                //如果找到
                if (psf.IsFound)
                {
                     this.weather_inc.Attributes.Add("src", psf.Setting.WeatherLink);
                }
                else
                {
                    // Users with no saved setting get a fixed default weather source.
                    this.weather_inc.Attributes.Add("src", "http://i.tianqi.com/index.php?c=code&id=1&color=%23FFFFFF&icon=1&wind=1&num=2");    
                }
                   
                //显示日期
                int intYear = DateTime.Now.Year;
                int intMonth = DateTime.Now.Month;
                int intDay =DateTime.Now.Day;
                string strWeekDay ="";
                // Maps the day of week to message keys WeekDay1 to WeekDay7, with Monday as 1 and
                // Sunday as 7, unlike DayOfWeek, where Sunday is 0.
                switch(DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                         strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay1");
                         break;
                    case DayOfWeek.Tuesday:
                         strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay2");
                         break;
                    case DayOfWeek.Wednesday:
                        strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay3");
                         break;
                    case DayOfWeek.Thursday:
                        strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay4");
                         break;
                    case DayOfWeek.Friday:
                         strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay5");
                         break;
                    case DayOfWeek.Saturday:
                         strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay6");
                         break;
                    case DayOfWeek.Sunday:
                         strWeekDay = msgMgr.get(intLanguage,"common.affair.WeekDay7");
                         break;
                }
                // A language code not matched by any case leaves lblDate unchanged.
                switch(intLanguage)
                {
                    case LanguageManager.SIMPLE_CHINESE:
                        // Numbers are not zero-padded, so month 3 and day 5 appear as 3月5日,
                        // followed by a space and the weekday text.
                        this.lblDate.Text = intYear + "年" + intMonth + "月" + intDay + "日 " + strWeekDay;
                        break;
                    case LanguageManager.TRADITIONAL_CHINESE:
                        this.lblDate.Text = intYear + "年" + intMonth + "月" + intDay + "日 " + strWeekDay;
                        break;
                    case LanguageManager.ENGLISH:
                        // This sets only the month abbreviation; the line after the switch appends
                        // day, year and weekday to it.
                        switch(intMonth)
                        {
                            case 1:
                                this.lblDate.Text = "Jan.";
                                break;
                            case 2:
                                this.lblDate.Text = "Feb.";
                                break;
                            case 3:
                                this.lblDate.Text = "Mar.";
                                break;
                            case 4:
                                this.lblDate.Text = "Apr.";
                                break;
                            case 5:
                                this.lblDate.Text = "May.";
                                break;
                            case 6:
                                this.lblDate.Text = "Jun.";
                                break;
                            case 7:
                                this.lblDate.Text = "Jul. ";
                                break;
                            case 8:
                                this.lblDate.Text = "Aug.";
                                break;
                            case 9:
                                this.lblDate.Text = "Sep.";
                                break;
                            case 10:
                                this.lblDate.Text = "Oct.";
                                break;
                            case 11:
                                this.lblDate.Text = "Nov.";
                                break;
                            case 12:
                                this.lblDate.Text = "Dec.";
                                break;
                        }
                        // No space separates the abbreviation and the day, so month 8, day 5 gives
                        // "Aug.5," then the year, a space and the weekday.
                        this.lblDate.Text = this.lblDate.Text + intDay + "," + intYear + " " + strWeekDay;
                        break;
                    case LanguageManager.SINGAPORE:
                        // A slash in a .NET custom format is replaced by the current culture's
                        // date separator, and MM/dd are zero-padded, so month 3, day 5 gives 03
                        // and 05 around that separator.
                        this.lblDate.Text = DateTime.Now.ToString("yyyy/MM/dd") + " " + strWeekDay;
                        break;
                    case LanguageManager.TAIWAN:
                        this.lblDate.Text = DateTime.Now.ToString("yyyy/MM/dd") + " " + strWeekDay;
                        break;
                }
            }
            else
            {
                // The keys are blanked rather than removed, so the next load fails the login test
                // and the language parse falls back to English.
                Session["oaUserID"] = "";
                Session["oaUserCode"] = "";
                Session["oaUserName"] = "";
                Session["oaCurrentLanguage"] = "";
                Session["oaUserGender"] = "";
                Session["oaUserForeignName"] = "";
                 // The script targets parent because the header runs inside a frame, and it sends
                 // the whole window, not just this frame, to the login page.
                 Response.Write("<script language='javascript'>parent.location.href='Login.aspx'</script>");
            }
        }

    }
    protected void btnExit_Click(object sender, EventArgs e)
    {
        // Logging happens before the session is cleared so the entry still carries the user code
        // and ID; Convert.ToString turns missing session values into empty strings instead of
        // throwing.
        SystemLogManager manager = SystemLogManager.getInstance();
        manager.AddLog("SYS_LOGOUT", "User " + Convert.ToString(Session["oaUserCode"]) + " Logout.", Convert.ToString(Session["oaUserID"]));
        Session["oaUserID"] = "";
        Session["oaUserCode"] = "";
        Session["oaUserName"] = "";
        Session["oaCurrentLanguage"] = "";
        Session["oaUserGender"] = "";
        Session["oaUserForeignName"] = "";
        // This is the same redirect as the not-logged-in path, sent after the session keys are
        // blanked.
        Response.Write("<script language='javascript'>parent.location.href='Login.aspx'</script>");
    }
}
