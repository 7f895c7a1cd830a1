/*
 * This page edits one settings record keyed by end-user id. Page_Load loads the record named by
 * the id query value; if that record is missing it falls back to the EMPTYGUID record (captioned
 * as public settings) or to zero defaults. It also decides which fields and buttons to show from a
 * single bit of the ADRight session value and from the m query flag. The server validators IsInt1
 * to IsInt8, CheckUpLimit, CheckMax1 and CheckMax2 check the numeric text boxes, and btnSave_Click
 * writes them back through ProcessSettingModify. For callers without that bit, btnSave_Click drops
 * any form edits to the capacities, attachment limit and maximums and takes them from stored
 * settings instead.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Administration_Settings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {

            int cL;
            try
            {
                // The language falls back to 3 when the session value is missing or is not a valid
                // Int16.
                cL = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                cL = 3;
            }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();

            // This is a placeholder title; it is replaced further down only when an id query value
            // is present.
            lblSettingsTitle.Text = "Title";

            btnSave.Text = uIMessageManager.get(cL, "common.button.Save");
            btnReturn.Text = uIMessageManager.get(cL, "common.button.Return");

            valrMailboxCapacity.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrMailNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrMaxMailNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrMaxRecordNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrPersonalFileCabinetCapacity.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrRecordNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrDefaultSearchDateRange.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");
            valrMailAttachmentSizeLimit.ErrorMessage = uIMessageManager.get(cL, "common.message.ContentNeed");

            // CheckInt below treats zero, negatives and unparsable text as invalid, so these
            // messages cover all three cases.
            valxMailboxCapacity.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxMailNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxMaxMailNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxMaxRecordNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxPersonalFileCabinetCapacity.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxRecordNumberPerPage.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxDefaultSearchDateRange.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");

            valxMailNumberPerPageCheckMax.ErrorMessage = uIMessageManager.get(cL, "common.message.NoGreaterThanMax");
            valxRecordNumberPrePageCheckMax.ErrorMessage = uIMessageManager.get(cL, "common.message.NoGreaterThanMax");
            valxMailAttachmentSizeLimit.ErrorMessage = uIMessageManager.get(cL, "common.message.PositiveIntegerNeed");
            valxMailAttachmentSizeLimitUp.ErrorMessage = uIMessageManager.get(cL, "common.message.AttachmentSizeLimit");

            // hidM is "1" only when m is non-empty and ADRight has the admin bit; otherwise it is
            // "0". Without m, the return button is also hidden.
            if (!String.IsNullOrEmpty(Request.QueryString["m"]))
            {

                // A missing or zero ADRight counts as having no admin bit.
                if (Session["ADRight"] == null ||
                        Int32.Parse(Session["ADRight"].ToString()) == 0)
                {
                    hidM.Value = "0";
                }
                else
                {
                    // This masks a single bit of ADRight. The same mask is tested again at the end
                    // of Page_Load and in btnSave_Click, so all three must change together.
                    if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                        hidM.Value = "0";
                    else
                        hidM.Value = "1";
                }
            }
            else
            {
                hidM.Value = "0";
                btnReturn.Visible = false;
            }

            // In m mode, a caller without the admin bit sees the page but gets no save button.
            if (!String.IsNullOrEmpty(Request.QueryString["m"]) && hidM.Value == "0")
            {
                btnSave.Visible = false;
            }

            if (!String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // hidSettingID carries the id across postbacks for btnSave_Click and
                // btnReturn_Click.
                hidSettingID.Value = Request.QueryString["id"];

                FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
                setting.EndUserID = hidSettingID.Value;

                FenlaNor.BusinessLogic.ProcessSettingFind pSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
                pSettingFind.Setting = setting;
                pSettingFind.Invoke();

                // When the requested record is found it is shown as stored. For a personal record,
                // the two maximum fields are then overwritten from the public record, when one
                // exists, so they display the public limits.
                if (pSettingFind.IsFound)
                {
                    initControls(pSettingFind.Setting);

                    if (hidSettingID.Value != FenlaNor.Common.Constants.EMPTYGUID)
                    {
                        setting = new FenlaNor.Common.Setting();
                        setting.EndUserID = FenlaNor.Common.Constants.EMPTYGUID;

                        pSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
                        pSettingFind.Setting = setting;
                        pSettingFind.Invoke();

                        if (pSettingFind.IsFound)
                        {
                            txtMaxMailNumberPerPage.Text = pSettingFind.Setting.MaxMailNumberPerPage.ToString();
                            txtMaxRecordNumberPerPage.Text = pSettingFind.Setting.MaxRecordNumberPerPage.ToString();
                        }
                    }
                }
                else
                {
                    // When nothing is found, the public id gets zero defaults. A personal id
                    // inherits the public record's values, or zero defaults if that record is also
                    // missing, so a user with no record starts from the public values.
                    if (hidSettingID.Value == FenlaNor.Common.Constants.EMPTYGUID)
                    {
                        initControls();
                    }
                    else
                    {
                        setting = new FenlaNor.Common.Setting();
                        setting.EndUserID = FenlaNor.Common.Constants.EMPTYGUID;

                        pSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
                        pSettingFind.Setting = setting;
                        pSettingFind.Invoke();

                        if (pSettingFind.IsFound)
                        {
                            initControls(pSettingFind.Setting);
                        }
                        else
                        {
                            initControls();
                        }
                    }
                }

                // Field captions are set only inside the id branch; without an id they keep
                // whatever the markup gives them.
                lblMailboxCapacity.Text = uIMessageManager.get(cL, "common.administration.MailboxCapacity") + uIMessageManager.get(cL, "common.label.Colon");
                lblPersonalFileCabinetCapacity.Text = uIMessageManager.get(cL, "common.administration.PersonalFileCabinetCapacity") + uIMessageManager.get(cL, "common.label.Colon");
                lblMailNumberPerPage.Text = uIMessageManager.get(cL, "common.administration.NumberMailPerPage") + uIMessageManager.get(cL, "common.label.Colon");
                lblRecordNumberPerPage.Text = uIMessageManager.get(cL, "common.administration.NumberRecordPerPage") + uIMessageManager.get(cL, "common.label.Colon");
                lblDefaultSearchDateRange.Text = uIMessageManager.get(cL, "common.administration.DefaultSearchDateRange") + uIMessageManager.get(cL, "common.label.Colon");

                lblDay.Text = uIMessageManager.get(cL, "common.workflow.Day");
                chkNameMode.Text = uIMessageManager.get(cL, "common.administration.NameMode");
                lblMaxMailNumberPerPage.Text = uIMessageManager.get(cL, "common.administration.MaximumNumberMailPerPage") + uIMessageManager.get(cL, "common.label.Colon");
                lblMaxRecordNumberPerPage.Text = uIMessageManager.get(cL, "common.administration.MaximumNumberRecordPerPage") + uIMessageManager.get(cL, "common.label.Colon");

                lblWeatherLink.Text = uIMessageManager.get(cL, "common.administration.WeatherCode") + uIMessageManager.get(cL, "common.label.Colon");

                lblMailAttachmentSizeLimit.Text = uIMessageManager.get(cL, "common.administration.MailAttachmentSizeLimit") + uIMessageManager.get(cL, "common.label.Colon");

                // The public record shows the two public-only controls with captions. A personal
                // record hides them and uses the personal-settings title.
                if (hidSettingID.Value == FenlaNor.Common.Constants.EMPTYGUID)
                {
                    lblSettingsTitle.Text = uIMessageManager.get(cL, "common.administration.PublicSettings");

                    chkEnablePrivateBankAccount.Text = uIMessageManager.get(cL, "common.administration.EnablePrivateBankAccount");
                    lnkWCF.Text = uIMessageManager.get(cL, "common.administration.WCFServiceConfiguration");
                }
                else
                {


                    lblSettingsTitle.Text = uIMessageManager.get(cL, "common.administration.PersonalSettings");

                    chkEnablePrivateBankAccount.Visible = false;
                    lnkWCF.Visible = false;

                    // Without m, a user is editing their own settings, so the admin-controlled
                    // fields are marked readonly and styled to look like plain text. Because
                    // readonly is only a browser attribute, btnSave_Click reapplies the stored
                    // values for non-admins.
                    if (String.IsNullOrEmpty(Request.QueryString["m"]))
                    {
                        txtMaxMailNumberPerPage.Attributes.Add("readonly", "true");
                        txtMaxMailNumberPerPage.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtMaxMailNumberPerPage.Attributes.CssStyle.Add("border", "0");

                        txtMaxRecordNumberPerPage.Attributes.Add("readonly", "true");
                        txtMaxRecordNumberPerPage.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtMaxRecordNumberPerPage.Attributes.CssStyle.Add("border", "0");

                        txtMailboxCapacity.Attributes.Add("readonly", "true");
                        txtMailboxCapacity.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtMailboxCapacity.Attributes.CssStyle.Add("border", "0");


                        txtPersonalFileCabinetCapacity.Attributes.Add("readonly", "true");
                        txtPersonalFileCabinetCapacity.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtPersonalFileCabinetCapacity.Attributes.CssStyle.Add("border", "0");

                        txtMailAttachmentSizeLimit.Attributes.Add("readonly", "true");
                        txtMailAttachmentSizeLimit.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtMailAttachmentSizeLimit.Attributes.CssStyle.Add("border", "0");
                    }
                    else if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                    {
                        FenlaNor.Common.EndUser endUser = new FenlaNor.Common.EndUser();
                        endUser.EndUserID = Request.QueryString["id"];

                        FenlaNor.BusinessLogic.ProcessEndUserFind pEndUserFind = new FenlaNor.BusinessLogic.ProcessEndUserFind();
                        pEndUserFind.EndUser = endUser;
                        pEndUserFind.Invoke();

                        if (pEndUserFind.IsFound)
                        {
                            lblSettingsTitle.Text = pEndUserFind.EndUser.EndUserName + " - " + lblSettingsTitle.Text;
                        }
                    }
                }
            }
            else
            {

                // Without an id nothing is loaded and saving is hidden; the rights check below
                // still runs.
                btnSave.Visible = false;
            }


            // This is the final gate. Unless ADRight is present, non-zero and has the admin bit,
            // the save button stays visible only when the id query value equals the caller's own
            // oaUserID. Callers with the bit keep the visibility decided above. Both branches
            // apply the same rule and differ only in why the bit is absent.
            if (Session["ADRight"] == null ||
                      Int32.Parse(Session["ADRight"].ToString()) == 0)
            {
                if (Request.QueryString["id"] != Session["oaUserID"].ToString())
                    btnSave.Visible = false;
            }
            else if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
            {
                if (Request.QueryString["id"] != Session["oaUserID"].ToString())
                    btnSave.Visible = false;
            }
        }
    }

    /// <summary>
    /// These zero defaults are used when neither the requested record nor the public record exists.
    /// Both checkboxes start checked and the weather link gets a fixed default.
    /// </summary>
    private void initControls()
    {
        txtMailboxCapacity.Text = "0";
        txtPersonalFileCabinetCapacity.Text = "0";
        txtMailNumberPerPage.Text = "0";
        txtMaxMailNumberPerPage.Text = "0";
        txtRecordNumberPerPage.Text = "0";
        txtMaxRecordNumberPerPage.Text = "0";
        txtDefaultSearchDateRange.Text = "0";
        chkEnablePrivateBankAccount.Checked = true;
        chkNameMode.Checked = true;
        txtWeatherLink.Text = "http://tianqi.xixik.com/cframe/1";
        txtMailAttachmentSizeLimit.Text = "0";
    }

    /// <summary>
    /// This copies each stored field into its control, and btnSave_Click reads the same controls
    /// back, so a new field needs a matching line in both places.
    /// </summary>
    private void initControls(FenlaNor.Common.Setting setting)
    {
        txtMailboxCapacity.Text = setting.MailboxCapacity.ToString();
        txtPersonalFileCabinetCapacity.Text = setting.FileCabinetCapacity.ToString();
        txtMailNumberPerPage.Text = setting.MailNumberPerPage.ToString();
        txtMaxMailNumberPerPage.Text = setting.MaxMailNumberPerPage.ToString();
        txtRecordNumberPerPage.Text = setting.RecordNumberPerPage.ToString();
        txtMaxRecordNumberPerPage.Text = setting.MaxRecordNumberPerPage.ToString();
        txtDefaultSearchDateRange.Text = setting.DefaultSearchDateRange.ToString();
        chkEnablePrivateBankAccount.Checked = setting.EnablePrivateBankAccount;
        chkNameMode.Checked = setting.NameMode;
        txtWeatherLink.Text = setting.WeatherLink;
        txtMailAttachmentSizeLimit.Text = setting.MailAttachmentSizeLimit.ToString();

    }

    /// <summary>
    /// Goes back to the user info page for the edited record; this button is visible only in m
    /// mode.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("UserInfo.aspx?id=" + hidSettingID.Value);
    }

    /// <summary>
    /// Runs after the server validators; if Page.IsValid is false, nothing is saved and the posted
    /// form is shown again with its messages.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = hidSettingID.Value;
            // These parses rely on the IsInt validators having accepted each field as text that
            // parses to a positive Int32.
            setting.MailboxCapacity = Int32.Parse(txtMailboxCapacity.Text);
            setting.FileCabinetCapacity = Int32.Parse(txtPersonalFileCabinetCapacity.Text);
            setting.MailNumberPerPage = Int32.Parse(txtMailNumberPerPage.Text);
            setting.MaxMailNumberPerPage = Int32.Parse(txtMaxMailNumberPerPage.Text);
            setting.RecordNumberPerPage = Int32.Parse(txtRecordNumberPerPage.Text);
            setting.MaxRecordNumberPerPage = Int32.Parse(txtMaxRecordNumberPerPage.Text);
            setting.DefaultSearchDateRange = Int32.Parse(txtDefaultSearchDateRange.Text);
            setting.EnablePrivateBankAccount = chkEnablePrivateBankAccount.Checked;
            setting.NameMode = chkNameMode.Checked;
            setting.WeatherLink = txtWeatherLink.Text.Trim();
            setting.MailAttachmentSizeLimit = Int32.Parse(txtMailAttachmentSizeLimit.Text);

            // This is the same single-bit test as in Page_Load; a missing ADRight counts as not
            // admin.
            bool isAdmin = Session["ADRight"] != null &&
                (Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) != 0;
            if (!isAdmin)
            {
                // A non-admin may save only their own record; for any other id the method returns
                // without saving or redirecting.
                if (hidSettingID.Value != Convert.ToString(Session["oaUserID"]))
                    return;

                // For non-admins, the restricted fields come from stored data rather than the
                // form. Capacities and the attachment limit come from the user's own record, or
                // from the public one if the user has none. Maximums come from the public record,
                // or from the user's own if there is no public one, and become 0 when neither
                // exists. Example: public max 50, own max 20, form max 99, so 50 is saved.
                FenlaNor.Common.Setting publicSetting = findSetting(FenlaNor.Common.Constants.EMPTYGUID);
                FenlaNor.Common.Setting source = findSetting(hidSettingID.Value);
                if (source == null)
                    source = publicSetting;
                FenlaNor.Common.Setting maxSource = publicSetting != null ? publicSetting : source;

                setting.MailboxCapacity = source != null ? source.MailboxCapacity : 0;
                setting.FileCabinetCapacity = source != null ? source.FileCabinetCapacity : 0;
                setting.MailAttachmentSizeLimit = source != null ? source.MailAttachmentSizeLimit : 0;
                setting.MaxMailNumberPerPage = maxSource != null ? maxSource.MaxMailNumberPerPage : 0;
                setting.MaxRecordNumberPerPage = maxSource != null ? maxSource.MaxRecordNumberPerPage : 0;
            }

            FenlaNor.BusinessLogic.ProcessSettingModify pSettingModify = new FenlaNor.BusinessLogic.ProcessSettingModify();
            pSettingModify.Setting = setting;
            // The redirect to the shared result page happens only after the modify call returns.
            pSettingModify.Invoke();


            Response.Redirect("../Result.aspx?id=" + hidSettingID.Value + "&type=Setting");
        }
    }

    /// <summary>
    /// Looks up one settings record by end-user id and returns null when ProcessSettingFind reports
    /// it as not found.
    /// </summary>
    private FenlaNor.Common.Setting findSetting(string endUserID)
    {
        FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
        setting.EndUserID = endUserID;

        FenlaNor.BusinessLogic.ProcessSettingFind pSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
        pSettingFind.Setting = setting;
        pSettingFind.Invoke();

        return pSettingFind.IsFound ? pSettingFind.Setting : null;
    }

    /// <summary>
    /// Returns true only for text that parses as an Int32 greater than zero; empty, non-numeric,
    /// overflowing, zero and negative input all give false. Example: "12" gives true, "0" gives
    /// false, "abc" gives false.
    /// </summary>
    protected bool CheckInt(TextBox textbox)
    {
        try
        {
            int intValue = Int32.Parse(textbox.Text);
            if (intValue > 0)
                return true;

            return false;
        }
        catch (Exception e)
        {
            return false;
        }
    }

    /// <summary>
    /// There is one server validator per numeric field, and each delegates to CheckInt on its own
    /// text box.
    /// </summary>
    protected void IsInt1(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtMailboxCapacity);
    }
    protected void IsInt2(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtPersonalFileCabinetCapacity);
    }
    protected void IsInt3(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtMailNumberPerPage);
    }
    protected void IsInt4(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtMaxMailNumberPerPage);
    }
    protected void IsInt5(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtRecordNumberPerPage);
    }
    protected void IsInt6(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtMaxRecordNumberPerPage);
    }
    protected void IsInt7(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtDefaultSearchDateRange);
    }
    protected void IsInt8(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = CheckInt(txtMailAttachmentSizeLimit);
    }

    /// <summary>
    /// Bounds only values that already pass CheckInt; text that fails CheckInt is reported valid
    /// here and left to IsInt8. Example: 1001 is invalid, 1000 is valid, "x" is valid here.
    /// </summary>
    protected void CheckUpLimit(object sender, ServerValidateEventArgs e)
    {
        if (CheckInt(txtMailAttachmentSizeLimit))
            if (Int32.Parse(txtMailAttachmentSizeLimit.Text) > 1000)
                e.IsValid = false;
            else
                e.IsValid = true;
        else
            e.IsValid = true;
    }

    /// <summary>
    /// Valid when the mail-per-page count is no larger than its maximum: 20 and 50 pass, 60 and 50
    /// fail. If either field fails to parse the check passes and leaves the error to the IsInt
    /// validators.
    /// </summary>
    protected void CheckMax1(object sender, ServerValidateEventArgs e)
    {
        try
        {
            int intValue1;
            int intValue2;

            intValue1 = int.Parse(txtMailNumberPerPage.Text);
            intValue2 = int.Parse(txtMaxMailNumberPerPage.Text);
            if (intValue1 <= intValue2)
                e.IsValid = true;
            else
                e.IsValid = false;
        }
        catch (Exception ex)
        {
            e.IsValid = true;
        }
    }
    /// <summary>
    /// Uses the same rule as CheckMax1, applied to the record-per-page count and its maximum.
    /// </summary>
    protected void CheckMax2(object sender, ServerValidateEventArgs e)
    {
        try
        {
            int intValue1;
            int intValue2;

            intValue1 = Int32.Parse(txtRecordNumberPerPage.Text);
            intValue2 = Int32.Parse(txtMaxRecordNumberPerPage.Text);
            if (intValue1 <= intValue2)
                e.IsValid = true;
            else
                e.IsValid = false;
        }
        catch (Exception ex)
        {
            e.IsValid = true;
        }
    }
}
