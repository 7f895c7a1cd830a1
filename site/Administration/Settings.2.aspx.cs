/*
 * Administration page that loads the stored site settings into a form, validates the edits and
 * saves them back. On the first request Page_Load copies the first row from
 * SettingsBLL.GetInformation into the form controls. Capacities are shown in M units but stored in
 * bytes, so load and save convert in opposite directions. The setting ID kept in a hidden field on
 * load is sent back on save to name the row being written. After a successful save,
 * Common.UpdateApplicationVariable runs so the application-level copies pick up the new values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administration_Settings : PageBase
{
    /// <summary>
    /// Page init event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event parameters</param>
    protected void Page_Init(object sender, EventArgs e)
    {
        // Client-side script is turned off for this group of validators, so they are checked only
        // on the server when Page.Validate runs in btnSave_Click.
        valrMailboxCapacity.EnableClientScript = false;
        valrPersonalFileCabinetCapacity.EnableClientScript = false;
        valrMailNumberPerPage.EnableClientScript = false;
        valrMaxMailNumberPerPage.EnableClientScript = false;
        valrRecordNumberPerPage.EnableClientScript = false;
        valrMaxRecordNumberPerPage.EnableClientScript = false;
        valrDefaultSearchDateRange.EnableClientScript = false;
        valrMailAttachmentSizeLimit.EnableClientScript = false;
        // Each string names a JavaScript function the browser calls for that custom validator; a
        // name that does not match a function on the page breaks client checking for that field.
        valxMailboxCapacity.ClientValidationFunction = "IsInt1";
        valxMailNumberPerPage.ClientValidationFunction = "IsInt3";
        valxMailNumberPerPageCheckMax.ClientValidationFunction = "CheckMax1";
        valxMaxMailNumberPerPage.ClientValidationFunction = "IsInt4";
        valxRecordNumberPerPage.ClientValidationFunction = "IsInt5";
        valxRecordNumberPrePageCheckMax.ClientValidationFunction = "CheckMax2";
        valxMaxRecordNumberPerPage.ClientValidationFunction = "IsInt6";
        valxDefaultSearchDateRange.ClientValidationFunction = "IsInt7";
        valxMailAttachmentSizeLimit.ClientValidationFunction = "IsInt8";

        // Set caption
        lblSettingsTitle.Text = GetStringResource("lblSettingsTitle");
        // Captions are set in Page_Init on every request, postbacks included, so they come from
        // the current string resources.
        lblMailboxCapacity.Text = GetStringResource("lblMailboxCapacity");
        lblPersonalFileCabinetCapacity.Text = GetStringResource("lblPersonalFileCabinetCapacity");
        lblMailNumberPerPage.Text = GetStringResource("lblMailNumberPerPage");
        lblMaxMailNumberPerPage.Text = GetStringResource("lblMaxMailNumberPerPage");
        lblRecordNumberPerPage.Text = GetStringResource("lblRecordNumberPerPage");
        lblMaxRecordNumberPerPage.Text = GetStringResource("lblMaxRecordNumberPerPage");
        lblDefaultSearchDateRange.Text = GetStringResource("lblDefaultSearchDateRange");
        lblDay.Text = GetStringResource("lblDay");
        chkEnablePrivateBankAccount.Text = GetStringResource("chkEnablePrivateBankAccount.Text");
        chkNameMode.Text = GetStringResource("chkNameMode.Text");
        lblWeatherLink.Text = GetStringResource("lblWeatherLink");
        lblMailAttachmentSizeLimit.Text = GetStringResource("lblMailAttachmentSizeLimit");
        btnSave.Text = GetStringResource("btnSave");
        btnReturn.Text = GetStringResource("btnReturn");
    }
    /// <summary>
    /// Page load event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event parameters</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Fields are filled only on the first request; on postback, rebinding would overwrite the
        // user's edits before btnSave_Click reads them.
        if(!IsPostBack) {
            // Load information
            DataTable dt = SettingsBLL.GetInformation();
            // A null or empty table leaves every control at its markup default, including an empty
            // setting ID that is later passed to SetInformation.
            if(dt != null && dt.Rows.Count > 0) {
                // Only row 0 is read; any further rows are ignored.
                hidSettingID.Value = Common.TransactSQLInjection(dt.Rows[0]["SETT_ID"].ToString());
                // Stored bytes are shown in M; btnSave_Click applies ConvertMToByte to the same
                // two fields, so the pair must stay inverse or each save changes the stored value.
                txtMailboxCapacity.Text = Common.ConvertByteToM(Common.TransactSQLInjection(dt.Rows[0]["SETT_MAIL_BOX_CAPACITY"].ToString())).ToString();
                txtPersonalFileCabinetCapacity.Text = Common.ConvertByteToM(Common.TransactSQLInjection(dt.Rows[0]["SETT_PERSONAL_FILE_CABINET_CAPACITY"].ToString())).ToString();
                txtMailNumberPerPage.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_MAIL_NUMBER_PER_PAGE"].ToString());
                // The same maximum is kept twice: in the visible text box, which can be edited,
                // and in a hidden field that keeps the loaded value.
                hidM.Value = Common.TransactSQLInjection(dt.Rows[0]["SETT_MAX_MAIL_NUMBER_PER_PAGE"].ToString());
                txtMaxMailNumberPerPage.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_MAX_MAIL_NUMBER_PER_PAGE"].ToString());
                txtRecordNumberPerPage.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_RECORD_NUMBER_PER_PAGE"].ToString());
                txtMaxRecordNumberPerPage.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_MAX_RECORD_NUMBER_PER_PAGE"].ToString());
                txtDefaultSearchDateRange.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_DEFAULT_SEARCH_DATE_RANGE"].ToString());
                // The checkbox is ticked only for the exact string "1"; any other value, null
                // included, leaves it unticked.
                if (Common.TransactSQLInjection(dt.Rows[0]["SETT_ENABLE_PRIVATE_BANK_ACCOUNT"].ToString()) == "1")
                    chkEnablePrivateBankAccount.Checked = true;
                else
                    chkEnablePrivateBankAccount.Checked = false;
                if (Common.TransactSQLInjection(dt.Rows[0]["SETT_NAME_MODE"].ToString()) == "1")
                    chkNameMode.Checked = true;
                else
                    chkNameMode.Checked = false;
                txtWeatherLink.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_WEATHER_LINK"].ToString());
                txtMailAttachmentSizeLimit.Text = Common.TransactSQLInjection(dt.Rows[0]["SETT_MAIL_ATTACHMENT_SIZE_LIMIT"].ToString());
            }
        }
    }

    /// <summary>
    /// Save button click event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event parameters</param>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Validate runs every validator on the server, including those whose client script was
        // turned off in Page_Init.
        Page.Validate();
        if(Page.IsValid) {
            // Save information
            SettingsBLL.SetInformation(hidSettingID.Value, Common.ConvertMToByte(txtMailboxCapacity.Text).ToString(), Common.ConvertMToByte(txtPersonalFileCabinetCapacity.Text).ToString(),
                txtMailNumberPerPage.Text, txtMaxMailNumberPerPage.Text, txtRecordNumberPerPage.Text, txtMaxRecordNumberPerPage.Text, txtDefaultSearchDateRange.Text,
                chkEnablePrivateBankAccount.Checked ? "1" : "0", chkNameMode.Checked ? "1" : "0", txtWeatherLink.Text, txtMailAttachmentSizeLimit.Text);
            // Runs only after SetInformation returns, so the refreshed application values come
            // from the data just written.
            Common.UpdateApplicationVariable();

            // Resets the title caption before the success alert is registered under the key
            // "Message".
            lblSettingsTitle.Text = GetStringResource("lblSettingsTitle");
            ClientScript.RegisterClientScriptBlock(this.GetType(), "Message", JavaScript.AlertMessage(GetStringResource("SaveSuccessNotice")));
        }
    }

    /// <summary>
    /// Return button click event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event parameters</param>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // The relative path leads one folder up from Administration to the site's Default.aspx.
        Response.Redirect("../Default.aspx");
    }
}
