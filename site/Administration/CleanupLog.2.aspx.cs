/*
 * Fills the log-cleanup maintenance page on its first load with localized text from the
 * SystemMaintenance global resource. The page's labels and buttons get their captions from it, and
 * four labels also show system and error log counts from BLLSystemMaintenance for the arguments
 * 180 and 30. Hidden fields put the confirmation dialog texts into the rendered page. Postbacks
 * skip all of this.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using FenlaNor.BusinessLogic;

public partial class Administration_CleanupLog : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the controls; on postbacks they keep whatever they already
        // hold.
        if (!IsPostBack)
        {
            // GetGlobalResourceObject returns null for a missing key, so ToString throws if a
            // resource entry is absent.
            lblSystemLog.Text = GetGlobalResourceObject("SystemMaintenance", "SystemLog").ToString();
            lblErrorLog.Text = GetGlobalResourceObject("SystemMaintenance", "ErrorLog").ToString();
            lblCleanupLog.Text = GetGlobalResourceObject("SystemMaintenance", "CleanupLog").ToString();
            lblCleanupSystem.Text = GetGlobalResourceObject("SystemMaintenance", "CleanupSystem").ToString();
            lblUpgrade.Text = GetGlobalResourceObject("SystemMaintenance", "Upgrade").ToString();
            lblAbout.Text = GetGlobalResourceObject("SystemMaintenance", "About").ToString();
            // The same SystemLog and ErrorLog keys fill a second pair of labels.
            lblSystemLog1.Text = GetGlobalResourceObject("SystemMaintenance", "SystemLog").ToString();
            lblErrorLog1.Text = GetGlobalResourceObject("SystemMaintenance", "ErrorLog").ToString();
            // Each count line is a caption, a full-width colon, the count, a full-width semicolon
            // and the clean text. A count of 12 gives caption + "：12； " + Clean180 text. Each call
            // creates a new BLLSystemMaintenance.
            lblSystemLogCount180.Text = GetGlobalResourceObject("SystemMaintenance", "SystemLogCount180").ToString() + "：" + (new BLLSystemMaintenance()).GetSystemLogCount(180) + "； " + GetGlobalResourceObject("SystemMaintenance", "Clean180").ToString() + "";
            lblSystemLogCount30.Text = GetGlobalResourceObject("SystemMaintenance", "SystemLogCount30").ToString() + "：" + (new BLLSystemMaintenance()).GetSystemLogCount(30) + "； " + GetGlobalResourceObject("SystemMaintenance", "Clean30").ToString() + "";
            // Error log lines follow the same layout but use GetErrorLogCount.
            lblErrorLogCount180.Text = GetGlobalResourceObject("SystemMaintenance", "ErrorLogCount180").ToString() + "：" + (new BLLSystemMaintenance()).GetErrorLogCount(180) + "； " + GetGlobalResourceObject("SystemMaintenance", "Clean180").ToString() + "";
            lblErrorLogCount30.Text = GetGlobalResourceObject("SystemMaintenance", "ErrorLogCount30").ToString() + "：" + (new BLLSystemMaintenance()).GetErrorLogCount(30) + "； " + GetGlobalResourceObject("SystemMaintenance", "Clean30").ToString() + "";
            // Buttons 1 and 3 show Clean30 and buttons 2 and 4 show Clean180, matching the count
            // labels.
            btnDelete1.Value = GetGlobalResourceObject("SystemMaintenance", "Clean30").ToString();
            btnDelete2.Value = GetGlobalResourceObject("SystemMaintenance", "Clean180").ToString();
            btnDelete3.Value = GetGlobalResourceObject("SystemMaintenance", "Clean30").ToString();
            btnDelete4.Value = GetGlobalResourceObject("SystemMaintenance", "Clean180").ToString();
            hidTitle.Value = GetGlobalResourceObject("SystemMaintenance", "Confirm").ToString();
            hidMessage.Value = GetGlobalResourceObject("SystemMaintenance", "DeleteConfirm").ToString();
            hidYes.Value = GetGlobalResourceObject("SystemMaintenance", "Yes").ToString();
            hidNo.Value = GetGlobalResourceObject("SystemMaintenance", "No").ToString();
        }
    }
}
