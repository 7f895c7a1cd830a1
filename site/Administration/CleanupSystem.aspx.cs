/*
 * Runs an administration page that finds and removes spam mail records and leftover attachment
 * folders under ~/MailAttachment. On first load it localizes the labels, fills a month drop-down
 * from the folder names, and hides tabs and buttons that the session's ADRight bits do not allow.
 * Each cleanup takes two steps. An analysis button runs a find and then a count through
 * business-logic process objects, and it enables the matching cleanup button only when the count
 * is above zero. The cleanup button then fetches rows and deletes each mail's folder at
 * ~/MailAttachment/YearMonth/MailID. Both cleanup buttons start disabled and are disabled again
 * after a cleanup or a month change, so analysis must run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;

using FenlaNor.BusinessLogic;
using FenlaNor.Common;



public partial class Administration_CleanupSystem: System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks from the buttons do not rebuild the
        // month list or reset the button states.
        if (!IsPostBack)
        {
            #region 多语言
            short language = 3;
            try
            {
                // If the session value is missing or not a number, the exception is swallowed and
                // the default of 3 stays in use.
                language = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            { }

            UIMessageManager manager = UIMessageManager.getInstance();

            lblSystemLog.Text = manager.get(language, "common.administration.SystemLog");
            lblErrorLog.Text = manager.get(language, "common.administration.ErrorLog");
            lblCleanupLog.Text = manager.get(language, "common.administration.CleanupLog");
            lblCleanupSystem.Text = manager.get(language, "common.administration.CleanupSystem");
            lblUpgrade.Text = manager.get(language, "common.label.Upgrade");
            lblAbout.Text = manager.get(language, "common.label.About");

            lblSpamCleanup.Text = manager.get(language, "common.administration.SpamCleanup");
            lblCleanupTemporaryFile.Text = manager.get(language, "common.administration.CleanupTemporaryFile");            

            lblSpamAmount.Text = manager.get(language, "common.administration.SpamAmount") + manager.get(language, "common.label.Colon");
            btnStartAnalysis1.Text = manager.get(language, "common.button.StartAnalysis");
            btnBeginCleanup1.Text = manager.get(language, "common.button.BeginCleanup");

            lblTemporaryFileNumber.Text = manager.get(language, "common.administration.TemporaryFileNumber") + manager.get(language, "common.label.Colon");
            btnStartAnalysis2.Text = manager.get(language, "common.button.StartAnalysis");
            btnBeginCleanup2.Text = manager.get(language, "common.button.BeginCleanup");

            lblMonth.Text = manager.get(language, "common.HR.Month");

            #endregion

            string month;
            string sDir = @"~/MailAttachment/";
            if (Directory.Exists(Server.MapPath(sDir)))
            {
                DirectoryInfo dir = new DirectoryInfo(Server.MapPath(sDir));
                DirectoryInfo[] dt = dir.GetDirectories();
                List<string> drlist = new List<string>();
                for (int i = 0; i < dt.Length; i++)
                {
                    drlist.Add(dt[i].Name);
                }

                // Sorting in descending string order puts the highest folder name first, and that
                // first item becomes the drop-down's default selection.
                drlist = drlist.OrderByDescending(name => name).ToList();
                
                foreach (string folderName in drlist )
                {
                    try
                    {
                        // Only the first six characters are used to build the label, so a folder
                        // named 123456 is shown as 1234-56 and keeps 123456 as its value. Names
                        // shorter than six characters make Substring throw, and those folders are
                        // left out of the list.
                        month = folderName.Substring(0,4) + "-" + folderName.Substring(4,2);
                        dropMonth.Items.Add(new ListItem(month, folderName));
                    }
                    catch
                    {

                    }
                    
                }
            }
            

            // SelectedValue is empty only when no month folder was added, and analysis would then
            // have no folder to scan.
            if (string.IsNullOrEmpty(dropMonth.SelectedValue))
            {
                btnStartAnalysis2.Enabled = false;
            }
            

            btnBeginCleanup1.Enabled = false;
            btnBeginCleanup2.Enabled = false;


            #region 控制界面权限
            // A missing or zero ADRight goes to the else branch, which hides every tab and button.
            // Otherwise each test below masks ADRight with a single-bit constant, and a zero
            // result hides the controls tied to that bit.
            if (Session["ADRight"] != null && int.Parse(Session["ADRight"].ToString()) != 0)
            {
                //导航
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                    tag2.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                //功能
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    btnBeginCleanup1.Visible = false;
                    btnBeginCleanup2.Visible = false;
                    btnStartAnalysis1.Visible = false;
                    btnStartAnalysis2.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    tag6.Visible = false;
                }
            }
            else
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
                tag6.Visible = false;
                //功能
                btnBeginCleanup1.Visible = false;
                btnBeginCleanup2.Visible = false;
                btnStartAnalysis1.Visible = false;
                btnStartAnalysis2.Visible = false;
            }
            #endregion
        }
    }

    protected void btnStartAnalysis1_Click(object sender, EventArgs e)
    {
        //清理垃圾邮件
        ProcessTempMailRecFind find = new ProcessTempMailRecFind();
        find.Invoke();
        ProcessTempMailRecCount count = new ProcessTempMailRecCount();
        count.Invoke();

        // The cleanup button is enabled only when analysis found at least one spam record, so
        // cleanup cannot start from an empty result.
        if (count.Count > 0)
        {
            btnBeginCleanup1.Enabled = true;
        }
        else
        {
            btnBeginCleanup1.Enabled = false;
        }
        lblSpamAmountValue.Text = count.Count.ToString();
    }
    protected void btnStartAnalysis2_Click(object sender, EventArgs e)
    {
        // The value is the month folder's name, and it is used both as a path segment and as
        // YearMonth.
        if (!string.IsNullOrEmpty(dropMonth.SelectedValue))
        {
            //清理临时文件
            #region 获取MailAttachment文件夹下的目录
            string sDir = @"~/MailAttachment/" + dropMonth.SelectedValue + "/";
            string strResult = string.Empty;
            if (Directory.Exists(Server.MapPath(sDir)))
            {
                DirectoryInfo dir = new DirectoryInfo(Server.MapPath(sDir));
                DirectoryInfo[] dt = dir.GetDirectories();
                for (int i = 0; i < dt.Length; i++)
                {
                    #region
                    //截取文件夹名称长度大于50则过滤掉
                    if (dt[i].Name.Length < 50)
                    {
                        // The subfolder names are joined with commas. For folders a and b, this
                        // step builds a,b, and the trim below turns it into a,b.
                        strResult = strResult + dt[i].Name + ",";
                    }
                    #endregion
                }
            }
            #endregion

            // The trailing comma is removed only when the list is not empty and ends in a comma.
            if (!string.IsNullOrEmpty(strResult) && strResult.LastIndexOf(',') == strResult.Length - 1)
            {
                strResult = strResult.Substring(0, strResult.Length - 1);
            }


            if (!string.IsNullOrEmpty(strResult))
            {
                Mail mail = new Mail();
                // int.Parse needs the folder name to be all digits, and the drop-down shows only
                // names that formed a valid label.
                mail.YearMonth = int.Parse(dropMonth.SelectedValue);

                ProcessTempFileRecFind find = new ProcessTempFileRecFind();
                find.MailIDs = strResult;
                find.Mail = mail;
                find.Invoke();
                
                
                ProcessTempFileRecCount count = new ProcessTempFileRecCount();
                // The count is invoked after the find, in the same order as the spam analysis, and
                // its Count both sets the button state and is displayed.
                count.Invoke();

                if (count.Count > 0)
                {
                    btnBeginCleanup2.Enabled = true;
                }
                else
                {
                    btnBeginCleanup2.Enabled = false;
                }
                lblTemporaryFileNumberValue.Text = count.Count.ToString();
            }
            else
            {
                // With no usable subfolders, the page reports zero and keeps cleanup disabled
                // without calling the business layer.
                lblTemporaryFileNumberValue.Text = "0";
                btnBeginCleanup2.Enabled = false;
            }
        }
    }

    protected void btnBeginCleanup1_Click(object sender, EventArgs e)
    {
        //清理垃圾邮件
        ProcessTempMailRecsFind finds = new ProcessTempMailRecsFind();
        finds.Invoke();
        if (finds.IsFound)
        {
            foreach (DataRow row in finds.ResultSet.Tables[0].Rows)
            {
                #region
                //清理垃圾邮件
                Mail m = new Mail();
                m.MailID = row["MailID"].ToString();
                ProcessMailRemove pmr = new ProcessMailRemove();
                pmr.Mail = m;
                // The mail record is removed before its folder is deleted, so a folder that cannot
                // be deleted does not stop the record removal.
                pmr.Invoke();

                //删除垃圾邮件相应的临时文件夹
                string strTempDir = @"~/MailAttachment/" + row["YearMonth"].ToString() + "/" + row["MailID"].ToString();
                if (Directory.Exists(Server.MapPath(strTempDir)))
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath(strTempDir));
                    try
                    {
                        // Recursive delete removes the folder together with all files and
                        // subfolders inside it. Any failure is ignored, so the remaining rows are
                        // still processed.
                        dir.Delete(true);
                    }
                    catch
                    {
                        //上传未完成，不能删除
                    }
                }
                #endregion
            }
        }
        // The button is disabled and the count is cleared after every run, so another cleanup
        // needs a fresh analysis.
        btnBeginCleanup1.Enabled = false;
        lblSpamAmountValue.Text = "";
    }
    protected void btnBeginCleanup2_Click(object sender, EventArgs e)
    {
        //清理临时文件
        #region
        ProcessTempFileRecsFind finds = new ProcessTempFileRecsFind();
        finds.Invoke();

        if (finds.IsFound)
        {
            // Unlike the spam cleanup, this loop deletes only folders and leaves the mail records
            // in place.
            foreach (DataRow row in finds.ResultSet.Tables[0].Rows)
            {
                //删除相应文件夹中的临时文件
                string strDir = @"~/MailAttachment/" + row["YearMonth"].ToString() + "/" + row["MailID"].ToString();

                if (Directory.Exists(Server.MapPath(strDir)))
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath(strDir));
                    try
                    {
                        // Failures are ignored here as well, so a locked folder stays on disk and
                        // the loop moves on to the next row.
                        dir.Delete(true);
                    }
                    catch
                    {
                        //上传未完成，不能删除
                    }
                }
            }
        }
        #endregion

        lblTemporaryFileNumberValue.Text = "";
        btnBeginCleanup2.Enabled = false;
    }
    protected void dropMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the month makes any earlier analysis result stale, so the count is cleared and
        // cleanup stays disabled until the new month is analysed.
        lblTemporaryFileNumberValue.Text = "";
        btnBeginCleanup2.Enabled = false;
    }
}
