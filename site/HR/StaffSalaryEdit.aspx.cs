/*
 * Creates, edits, audits and un-audits one staff member's salary standard, made of 25 SI amounts
 * and 25 CI amounts. On the first request, Page_Load localizes captions and names each item from
 * the item list, then picks a mode from the "id" query value. It fills the boxes and hides the
 * items a salary scheme leaves out through initSalaryItems, or hides them all through
 * hidAllSalaryItems. It then trims the buttons by audit state and by bit flags in the session's
 * HRRight value. On postback, isEmpty and isNumber check every item box, and btnSave_Click parses
 * the boxes into a SalaryStandard for ProcessSalaryStandardModify. The audit buttons change the
 * audit status and reload the page by ID, and hidden fields carry the standard, staff and scheme
 * IDs between requests.
 */
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Page_Load does its setup only when IsPostBack is false, so the postback handlers depend on what
/// the first request left in the hidden fields and in the controls' view state.
/// </summary>
public class HR_StaffSalaryEdit : System.Web.UI.Page
{
    /// <summary>
    /// Shows the mode title, or shows in red the data-missing or scheme-needed message when the
    /// page cannot be used.
    /// </summary>
    protected Label lblStaffSalaryEditTitle;
    protected Label lblAuditTitle;
    protected HiddenField hidSalaryID;
    /// <summary>
    /// hidTitle through hidNo hold localized dialog and button text; they are rendered as hidden
    /// inputs, and nothing in this class reads them back.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidMessage1;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblStaffName;
    protected Label lblStaffNameValue;
    /// <summary>
    /// Set only in creation mode, from the staffid query value; btnSave_Click needs it when
    /// hidSalaryStandardID is empty and returns without saving if it is blank.
    /// </summary>
    protected HiddenField hidStaffID;
    /// <summary>
    /// Empty means a new standard; edit mode fills it from the id query value. btnSave_Click uses
    /// it to choose between a fresh GUID and the existing ID, and both audit handlers send it and
    /// redirect with it.
    /// </summary>
    protected HiddenField hidSalaryStandardID;
    /// <summary>
    /// Holds the staff's scheme ID in creation mode; edit mode takes the scheme ID from the
    /// standard lookup instead.
    /// </summary>
    protected HiddenField hidSalarySchemeID;
    protected Label lblSalary;
    protected Label lblSalaryValue;
    protected Label lblSalaryItems;
    protected Label lblChargebackItems;
    /// <summary>
    /// Besides captioning item SI01, this label is the anchor for every FindControl call in the
    /// class: a Label is not a naming container, so the search runs in its naming container and
    /// finds the sibling lbl and txt controls by ID.
    /// </summary>
    protected Label lblSI01;
    /// <summary>
    /// Each of the 50 boxes follows the pattern txtSI or txtCI plus a two-digit number from 01 to
    /// 25, with a matching lbl control. The loops rebuild these IDs from a number, so an ID changed
    /// in markup is simply not found, because null lookups are skipped.
    /// </summary>
    protected TextBox txtSI01;
    protected Label lblCI01;
    protected TextBox txtCI01;
    protected Label lblSI02;
    protected TextBox txtSI02;
    protected Label lblCI02;
    protected TextBox txtCI02;
    protected Label lblSI03;
    protected TextBox txtSI03;
    protected Label lblCI03;
    protected TextBox txtCI03;
    protected Label lblSI04;
    protected TextBox txtSI04;
    protected Label lblCI04;
    protected TextBox txtCI04;
    protected Label lblSI05;
    protected TextBox txtSI05;
    protected Label lblCI05;
    protected TextBox txtCI05;
    protected Label lblSI06;
    protected TextBox txtSI06;
    protected Label lblCI06;
    protected TextBox txtCI06;
    protected Label lblSI07;
    protected TextBox txtSI07;
    protected Label lblCI07;
    protected TextBox txtCI07;
    protected Label lblSI08;
    protected TextBox txtSI08;
    protected Label lblCI08;
    protected TextBox txtCI08;
    protected Label lblSI09;
    protected TextBox txtSI09;
    protected Label lblCI09;
    protected TextBox txtCI09;
    protected Label lblSI10;
    protected TextBox txtSI10;
    protected Label lblCI10;
    protected TextBox txtCI10;
    protected Label lblSI11;
    protected TextBox txtSI11;
    protected Label lblCI11;
    protected TextBox txtCI11;
    protected Label lblSI12;
    protected TextBox txtSI12;
    protected Label lblCI12;
    protected TextBox txtCI12;
    protected Label lblSI13;
    protected TextBox txtSI13;
    protected Label lblCI13;
    protected TextBox txtCI13;
    protected Label lblSI14;
    protected TextBox txtSI14;
    protected Label lblCI14;
    protected TextBox txtCI14;
    protected Label lblSI15;
    protected TextBox txtSI15;
    protected Label lblCI15;
    protected TextBox txtCI15;
    protected Label lblSI16;
    protected TextBox txtSI16;
    protected Label lblCI16;
    protected TextBox txtCI16;
    protected Label lblSI17;
    protected TextBox txtSI17;
    protected Label lblCI17;
    protected TextBox txtCI17;
    protected Label lblSI18;
    protected TextBox txtSI18;
    protected Label lblCI18;
    protected TextBox txtCI18;
    protected Label lblSI19;
    protected TextBox txtSI19;
    protected Label lblCI19;
    protected TextBox txtCI19;
    protected Label lblSI20;
    protected TextBox txtSI20;
    protected Label lblCI20;
    protected TextBox txtCI20;
    protected Label lblSI21;
    protected TextBox txtSI21;
    protected Label lblCI21;
    protected TextBox txtCI21;
    protected Label lblSI22;
    protected TextBox txtSI22;
    protected Label lblCI22;
    protected TextBox txtCI22;
    protected Label lblSI23;
    protected TextBox txtSI23;
    protected Label lblCI23;
    protected TextBox txtCI23;
    protected Label lblSI24;
    protected TextBox txtSI24;
    protected Label lblCI24;
    protected TextBox txtCI24;
    protected Label lblSI25;
    protected TextBox txtSI25;
    protected Label lblCI25;
    protected TextBox txtCI25;
    protected Label lblCreator;
    protected Label lblCreatorValue;
    protected Label lblAudit;
    protected Label lblAuditValue;
    /// <summary>
    /// Their error texts are localized in Page_Load; the isEmpty and isNumber server handlers
    /// decide validity, and btnSave_Click reads the combined Page.IsValid.
    /// </summary>
    protected CustomValidator valxSalary1;
    protected CustomValidator valxSalary2;
    /// <summary>
    /// Filled only in edit mode, when ProcessSalaryStandardCheck does not pass for the standard's
    /// staff.
    /// </summary>
    protected Label lblCheckMessage;
    protected Button btnSave;
    protected Button btnAudit;
    protected Button btnAntiaudit;
    /// <summary>
    /// These are HtmlInputButton controls: this class sets only their captions and visibility and
    /// has no server-side click handler for them.
    /// </summary>
    protected HtmlInputButton btnReset;
    protected HtmlInputButton btnDelete;
    protected HtmlForm form1;

    /// <summary>
    /// The steps run in a fixed order: captions, then item names and zero defaults, then
    /// mode-specific loading that may overwrite the zeros and hide items, then the rights checks.
    /// Because the rights checks come last, they can only hide buttons the mode left visible.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short cul;
            // Any failure here falls back to English, whether the session value is missing
            // (ToString on null) or not a valid short.
            try
            {
                cul = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                cul = (short)Language.English;
            }

            UIMessageManager uimm = UIMessageManager.getInstance();
            hidTitle.Value = uimm.get(cul, "common.label.DeleteConfirmation");
            hidMessage.Value = uimm.get(cul, "common.message.DeleteWarning");
            hidMessage1.Value = uimm.get(cul, "common.message.ResetSalaryStd");
            hidYes.Value = uimm.get(cul, "common.button.OK");
            hidNo.Value = uimm.get(cul, "common.button.Cancel");

            // A caption is joined to the localized colon string; the creator and audit captions in
            // edit mode use the same pattern.
            lblStaffName.Text = uimm.get(cul, "common.HR.Staff") + uimm.get(cul, "common.label.Colon");
            btnSave.Text = uimm.get(cul, "common.button.Save");
            btnDelete.Value = uimm.get(cul, "common.button.Delete");
            lblSalaryItems.Text = uimm.get(cul, "common.HR.SalaryItems");
            lblChargebackItems.Text = uimm.get(cul, "common.HR.ChargebackItems");
            valxSalary1.ErrorMessage = uimm.get(cul, "common.message.ContentNeed");
            valxSalary2.ErrorMessage = uimm.get(cul, "common.message.NumberNeed");
            btnAudit.Text = uimm.get(cul, "common.CRM.Audit");
            btnAntiaudit.Text = uimm.get(cul, "common.button.Antiaudit");
            btnReset.Value = uimm.get(cul, "common.button.Reset");

            //薪资项目名称
            ProcessSalaryItemsFind psif = new ProcessSalaryItemsFind();
            // Fetches the item list. Each item's code selects its controls by ID, so a code such
            // as SI03 names lblSI03 and txtSI03, and a code with no matching control is skipped.
            psif.Invoke();
            foreach(SalaryItem item in psif.SalaryItemList)
            { 
                string nameItem = "lbl" + item.SalaryItemCode;
                Control ctrItem = lblSI01.FindControl(nameItem);
                
                if (ctrItem != null) 
                {
                    Label lblItem = (Label)ctrItem;
                    // The language code selects one of the five name columns. A code outside these
                    // cases leaves the label's markup text unchanged. Chinese and Japanese get a
                    // full-width colon, English a plain colon, and Korean a space before a plain
                    // colon.
                    switch (cul)
                    {
                        case (short)Language.ChineseSimplified:
                            lblItem.Text = item.SalaryItemName1 + "：";
                            break;
                        case (short)Language.ChineseTraditional:
                            lblItem.Text = item.SalaryItemName2 + "：";
                            break;
                        case (short)Language.English:
                            lblItem.Text = item.SalaryItemName3 + ":";
                            break;
                        case (short)Language.Japanese:
                            lblItem.Text = item.SalaryItemName4 + "：";
                            break;
                        case (short)Language.Korean:
                            lblItem.Text = item.SalaryItemName5 + " :";
                            break;
                    }
                }
                    
                //赋初值为0
                nameItem = "txt" + item.SalaryItemCode;
                // Every matched box starts at "0", so isEmpty and isNumber pass and btnSave_Click
                // parses 0 for any item left untouched in creation mode; edit mode overwrites
                // these values later with the stored amounts.
                ctrItem = lblSI01.FindControl(nameItem);
                if (ctrItem != null)
                {
                    TextBox txtItem = (TextBox)ctrItem;
                    txtItem.Text = "0";
                }
            }

            // The id query value picks one of three modes. If it is absent or empty, the page
            // shows the data-missing message and hides every action button. The string form of
            // Guid.Empty starts a new standard. Any other value is looked up as an existing
            // standard ID.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblStaffSalaryEditTitle.Text = uimm.get(cul, "common.message.DataNotPresent");
                lblStaffSalaryEditTitle.ForeColor = System.Drawing.Color.Red;
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnReset.Visible = false;
            }
            else
            {
                // This is an exact string comparison, so only the text Guid.Empty.ToString()
                // returns selects creation mode; any other spelling falls to the edit branch and
                // its lookup.
                if (Request.QueryString["id"] == Guid.Empty.ToString())
                {
                    // Creation mode hides every action button except Save. Without a staffid
                    // value, all items stay visible at zero, and Save later returns without saving
                    // because hidStaffID stays blank. When the staff or scheme lookup finds
                    // nothing, all items also stay visible at zero.
                    lblStaffSalaryEditTitle.Text = uimm.get(cul, "common.HR.NewSalaryStandard");
                    btnDelete.Visible = false;
                    btnAntiaudit.Visible = false;
                    btnAudit.Visible = false;
                    btnReset.Visible = false;
                    if (!string.IsNullOrEmpty(Request.QueryString["staffid"]))
                    {
                        hidStaffID.Value = Request.QueryString["staffid"];
                        //获得员工信息
                        Staff staff = new Staff();
                        staff.StaffID=hidStaffID.Value;
                        ProcessStaffFind psf = new ProcessStaffFind();
                        psf.Staff = staff;
                        psf.Invoke();
                        if (psf.IsFound)
                        {
                            // If the staff's scheme ID equals Guid.Empty's string form, no items
                            // can be offered: the page shows the scheme-needed message in red and
                            // hides every button and every item pair.
                            if (psf.Staff.SalarySchemeID == Guid.Empty.ToString())
                            {
                                lblStaffSalaryEditTitle.Text = uimm.get(cul, "common.message.SalarySchemeNeed");
                                lblStaffSalaryEditTitle.ForeColor = System.Drawing.Color.Red;
                                btnSave.Visible = false;
                                btnDelete.Visible = false;
                                btnAudit.Visible = false;
                                btnAntiaudit.Visible = false;
                                btnReset.Visible = false;
                                hidAllSalaryItems();
                            }
                            else
                            {
                                // The staff name and scheme ID come from the staff record found by
                                // hidStaffID.
                                lblStaffNameValue.Text = psf.Staff.EmployeeName;
                                hidSalarySchemeID.Value = psf.Staff.SalarySchemeID;
                                //根据薪资方案显示相应金额项目
                                SalaryScheme ss = new SalaryScheme();
                                ss.SalarySchemeID = hidSalarySchemeID.Value;
                                ProcessSalarySchemeFind pssf = new ProcessSalarySchemeFind();
                                pssf.SalaryScheme = ss;
                                pssf.Invoke();
                                if (pssf.IsFound)
                                {
                                    initSalaryItems(pssf.SalaryScheme);

                                }
                            }

                        }

                    }
                }
                else
                {
                    // Edit mode loads the standard by ID and copies all 50 stored amounts over the
                    // zero defaults. decimal.ToString uses the current culture, which matches the
                    // decimal.Parse calls in isNumber and btnSave_Click as long as the culture
                    // does not change between requests.
                    lblStaffSalaryEditTitle.Text = uimm.get(cul, "common.HR.EditSalaryStandard");
                    hidSalaryStandardID.Value = Request.QueryString["id"];
                    SalaryStandard ss = new SalaryStandard();
                    ss.SalaryStandardID = hidSalaryStandardID.Value;
                    
                    ProcessSalaryStandardFind pssf = new ProcessSalaryStandardFind();
                    pssf.SalaryStandard = ss;
                    pssf.Invoke();
                    if (pssf.IsFound)
                    {

                        // The employee name is taken from the find process itself, not from the
                        // SalaryStandard object.
                        lblStaffNameValue.Text = pssf.EmployeeName;
                        txtSI01.Text = pssf.SalaryStandard.SI01.ToString();
                        txtSI02.Text = pssf.SalaryStandard.SI02.ToString();
                        txtSI03.Text = pssf.SalaryStandard.SI03.ToString();
                        txtSI04.Text = pssf.SalaryStandard.SI04.ToString();
                        txtSI05.Text = pssf.SalaryStandard.SI05.ToString();
                        txtSI06.Text = pssf.SalaryStandard.SI06.ToString();
                        txtSI07.Text = pssf.SalaryStandard.SI07.ToString();
                        txtSI08.Text = pssf.SalaryStandard.SI08.ToString();
                        txtSI09.Text = pssf.SalaryStandard.SI09.ToString();
                        txtSI10.Text = pssf.SalaryStandard.SI10.ToString();
                        txtSI11.Text = pssf.SalaryStandard.SI11.ToString();
                        txtSI12.Text = pssf.SalaryStandard.SI12.ToString();
                        txtSI13.Text = pssf.SalaryStandard.SI13.ToString();
                        txtSI14.Text = pssf.SalaryStandard.SI14.ToString();
                        txtSI15.Text = pssf.SalaryStandard.SI15.ToString();
                        txtSI16.Text = pssf.SalaryStandard.SI16.ToString();
                        txtSI17.Text = pssf.SalaryStandard.SI17.ToString();
                        txtSI18.Text = pssf.SalaryStandard.SI18.ToString();
                        txtSI19.Text = pssf.SalaryStandard.SI19.ToString();
                        txtSI20.Text = pssf.SalaryStandard.SI20.ToString();
                        txtSI21.Text = pssf.SalaryStandard.SI21.ToString();
                        txtSI22.Text = pssf.SalaryStandard.SI22.ToString();
                        txtSI23.Text = pssf.SalaryStandard.SI23.ToString();
                        txtSI24.Text = pssf.SalaryStandard.SI24.ToString();
                        txtSI25.Text = pssf.SalaryStandard.SI25.ToString();
                        txtCI01.Text = pssf.SalaryStandard.CI01.ToString();
                        txtCI02.Text = pssf.SalaryStandard.CI02.ToString();
                        txtCI03.Text = pssf.SalaryStandard.CI03.ToString();
                        txtCI04.Text = pssf.SalaryStandard.CI04.ToString();
                        txtCI05.Text = pssf.SalaryStandard.CI05.ToString();
                        txtCI06.Text = pssf.SalaryStandard.CI06.ToString();
                        txtCI07.Text = pssf.SalaryStandard.CI07.ToString();
                        txtCI08.Text = pssf.SalaryStandard.CI08.ToString();
                        txtCI09.Text = pssf.SalaryStandard.CI09.ToString();
                        txtCI10.Text = pssf.SalaryStandard.CI10.ToString();
                        txtCI11.Text = pssf.SalaryStandard.CI11.ToString();
                        txtCI12.Text = pssf.SalaryStandard.CI12.ToString();
                        txtCI13.Text = pssf.SalaryStandard.CI13.ToString();
                        txtCI14.Text = pssf.SalaryStandard.CI14.ToString();
                        txtCI15.Text = pssf.SalaryStandard.CI15.ToString();
                        txtCI16.Text = pssf.SalaryStandard.CI16.ToString();
                        txtCI17.Text = pssf.SalaryStandard.CI17.ToString();
                        txtCI18.Text = pssf.SalaryStandard.CI18.ToString();
                        txtCI19.Text = pssf.SalaryStandard.CI19.ToString();
                        txtCI20.Text = pssf.SalaryStandard.CI20.ToString();
                        txtCI21.Text = pssf.SalaryStandard.CI21.ToString();
                        txtCI22.Text = pssf.SalaryStandard.CI22.ToString();
                        txtCI23.Text = pssf.SalaryStandard.CI23.ToString();
                        txtCI24.Text = pssf.SalaryStandard.CI24.ToString();
                        txtCI25.Text = pssf.SalaryStandard.CI25.ToString();
                        lblCreator.Text = uimm.get(cul, "common.CRM.PreparedBy") + uimm.get(cul, "common.label.Colon");
                        lblCreatorValue.Text = pssf.SalaryStandard.Creator + " " + pssf.SalaryStandard.CreateTime;

                        lblSalary.Text = uimm.get(cul, "common.HR.Salary");
                        // RealWages is shown as stored; nothing in this class recomputes it from
                        // the item amounts.
                        lblSalaryValue.Text = pssf.SalaryStandard.RealWages.ToString();

                        // An audited standard shows the auditor and time and keeps only Antiaudit,
                        // if rights allow. An unaudited one hides Antiaudit. For example,
                        // AuditStatus true hides Save, Delete and Audit, so nothing can be saved
                        // until the standard is un-audited.
                        if (pssf.SalaryStandard.AuditStatus)
                        {
                            lblAudit.Text = uimm.get(cul, "common.CRM.Audit") + uimm.get(cul, "common.label.Colon");
                            lblAuditValue.Text = pssf.SalaryStandard.Audit + " " + pssf.SalaryStandard.AuditTime;
                            lblAuditTitle.Text = " (" + uimm.get(cul, "common.CRM.Audited") + ")";
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            btnAudit.Visible = false;
                            
                        }
                        else
                        {
                            btnAntiaudit.Visible = false;
                        }

                        // The scheme ID here comes from the standard lookup, unlike creation mode,
                        // which reads it from the staff record. The items that scheme turns off
                        // are then hidden.
                        SalaryScheme scheme = new SalaryScheme();
                        scheme.SalarySchemeID=pssf.SalarySchemeID;
                        ProcessSalarySchemeFind psf = new ProcessSalarySchemeFind();
                        psf.SalaryScheme = scheme;
                        psf.Invoke();
                        if (psf.IsFound)
                        {
                            initSalaryItems(psf.SalaryScheme);
                        }

                        // The check runs on a fresh SalaryStandard that carries only the staff ID.
                        // If it passes, Reset is hidden. If it fails, the reset message is shown,
                        // and Reset is visible only for an unaudited standard. For example, a
                        // failed check with AuditStatus false gives the message plus Reset, and
                        // with AuditStatus true gives the message alone.
                        SalaryStandard salaryStd = new SalaryStandard();
                        salaryStd.StaffID = pssf.SalaryStandard.StaffID;
                        ProcessSalaryStandardCheck pssc = new ProcessSalaryStandardCheck();
                        pssc.SalaryStandard = salaryStd;
                        pssc.Invoke();
                        if (pssc.IsPass)
                        {
                            btnReset.Visible = false;
                        }
                        else
                        {
                            lblCheckMessage.Text = uimm.get(cul, "common.message.SalaryStdReset");
                            if (pssf.SalaryStandard.AuditStatus)
                            {
                                btnReset.Visible = false;
                            }
                            else
                            {
                                btnReset.Visible = true;
                            }
                            
                        }
                    }
                    else
                    {
                        // The id matched no stored standard. The page shows the same red
                        // data-missing message as the no-id case, but unlike that case it also
                        // hides every item pair.
                        lblStaffSalaryEditTitle.Text = uimm.get(cul, "common.message.DataNotPresent");
                        lblStaffSalaryEditTitle.ForeColor = System.Drawing.Color.Red;

                        hidAllSalaryItems();
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                        btnAudit.Visible = false;
                        btnAntiaudit.Visible = false;
                        btnReset.Visible = false;
                    }
                }
            }

            // The rights checks run after every mode branch and only hide buttons, so they narrow
            // what a mode showed and never restore anything; btnReset is not touched. A missing or
            // zero HRRight hides all four server buttons.
            if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                return;
            }
            // HRRight is ANDed with a single-bit mask parsed from a base-2 string. If that bit is
            // clear, Save and Delete are hidden, and Audit and Antiaudit are left for the next
            // test.
            if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }

            // A second single-bit mask controls Audit and Antiaudit. For example, a rights value
            // with the first mask's bit set and this one clear keeps Save and Delete, if the mode
            // allowed them, but hides both audit buttons.
            if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            {
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                return;
            }

        }
    }
    /// <summary>
    /// This server validation handler fails if any found SI or CI box holds non-empty text that
    /// decimal.Parse rejects under the current culture. Empty boxes are skipped here and left to
    /// isEmpty. Boxes are checked whether or not they are visible, because FindControl ignores
    /// visibility.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        bool ok = true;
        // IDs are zero-padded to two digits: i = 7 gives txtSI07, and i = 12 gives txtSI12.
        for (int i = 1; i <= 25; i++)
        {
            string nameSI = "txtSI";
            if (i < 10)
            {
                nameSI = nameSI + "0" + i.ToString();
            }
            else
            {
                nameSI = nameSI + i.ToString();
            }
            Control ctrSI = lblSI01.FindControl(nameSI);
            if (ctrSI != null)
            {
                TextBox txtSI = (TextBox)ctrSI;
                if (!string.IsNullOrEmpty(txtSI.Text))
                {
                    try
                    {
                        decimal.Parse(txtSI.Text);
                    }
                    catch
                    {
                        // break leaves only the SI loop. The CI loop still runs but cannot set ok
                        // back to true, so txtSI03 = "abc" ends with e.IsValid false. A lone space
                        // also fails here, because decimal.Parse needs at least one digit.
                        ok = false;
                        break;
                    }
                }
            }
        }
        for (int i = 1; i <= 25; i++)
        {
            string nameCI = "txtCI";
            if (i < 10)
            {
                nameCI = nameCI + "0" + i.ToString();
            }
            else
            {
                nameCI = nameCI + i.ToString();
            }
            Control ctrCI = lblSI01.FindControl(nameCI);
            if (ctrCI != null)
            {
                TextBox txtCI = (TextBox)ctrCI;
                if (!string.IsNullOrEmpty(txtCI.Text))
                {
                    try
                    {
                        decimal.Parse(txtCI.Text);
                    }
                    catch
                    {
                        ok = false;
                        break;
                    }
                }
            }
        }
        if (ok)
        {
            e.IsValid = true;
        }
        else
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// This server validation handler fails if any found SI or CI box has null or empty text.
    /// Content is not inspected, so a single space passes here and is caught by isNumber instead.
    /// </summary>
    protected void isEmpty(object sender, ServerValidateEventArgs e)
    {
        bool ok = true;
        for (int i = 1; i <= 25; i++)
        {
            string nameSI = "txtSI";
            if (i < 10)
            {
                nameSI = nameSI + "0" + i.ToString();
            }
            else
            {
                nameSI = nameSI + i.ToString();
            }
            Control ctrSI = lblSI01.FindControl(nameSI);
            if (ctrSI != null)
            {
                TextBox txtSI = (TextBox)ctrSI;
                if (string.IsNullOrEmpty(txtSI.Text))
                {
                    ok = false;
                    break;
                }
            }
        }
        for (int i = 1; i <= 25; i++)
        {
            string nameCI = "txtCI";
            if (i < 10)
            {
                nameCI = nameCI + "0" + i.ToString();
            }
            else
            {
                nameCI = nameCI + i.ToString();
            }
            Control ctrCI = lblSI01.FindControl(nameCI);
            if (ctrCI != null)
            {
                TextBox txtCI = (TextBox)ctrCI;
                if (string.IsNullOrEmpty(txtCI.Text))
                {
                    ok = false;
                    break;
                }
            }
        }
        if (ok)
        {
            e.IsValid = true;
        }
        else
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Builds a SalaryStandard from all 50 boxes and passes it to ProcessSalaryStandardModify. The
    /// decimal.Parse calls below depend on isEmpty and isNumber having passed for the same boxes,
    /// which Page.IsValid reflects.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            SalaryStandard salaryStandard = new SalaryStandard();
            // An empty hidSalaryStandardID means creation: a new GUID becomes the ID, and a staff
            // ID is required, or nothing is saved. For an existing ID, StaffID is left unset on
            // this object.
            if (string.IsNullOrEmpty(hidSalaryStandardID.Value))
            {
                salaryStandard.SalaryStandardID = Guid.NewGuid().ToString();
                if (string.IsNullOrEmpty(hidStaffID.Value)) return;
                salaryStandard.StaffID = hidStaffID.Value;
            }
            else
            {
                salaryStandard.SalaryStandardID = hidSalaryStandardID.Value;
            }

            salaryStandard.CI01 = decimal.Parse(txtCI01.Text);
            salaryStandard.CI02 = decimal.Parse(txtCI02.Text);
            salaryStandard.CI03 = decimal.Parse(txtCI03.Text);
            salaryStandard.CI04 = decimal.Parse(txtCI04.Text);
            salaryStandard.CI05 = decimal.Parse(txtCI05.Text);
            salaryStandard.CI06 = decimal.Parse(txtCI06.Text);
            salaryStandard.CI07 = decimal.Parse(txtCI07.Text);
            salaryStandard.CI08 = decimal.Parse(txtCI08.Text);
            salaryStandard.CI09 = decimal.Parse(txtCI09.Text);
            salaryStandard.CI10 = decimal.Parse(txtCI10.Text);
            salaryStandard.CI11 = decimal.Parse(txtCI11.Text);
            salaryStandard.CI12 = decimal.Parse(txtCI12.Text);
            salaryStandard.CI13 = decimal.Parse(txtCI13.Text);
            salaryStandard.CI14 = decimal.Parse(txtCI14.Text);
            salaryStandard.CI15 = decimal.Parse(txtCI15.Text);
            salaryStandard.CI16 = decimal.Parse(txtCI16.Text);
            salaryStandard.CI17 = decimal.Parse(txtCI17.Text);
            salaryStandard.CI18 = decimal.Parse(txtCI18.Text);
            salaryStandard.CI19 = decimal.Parse(txtCI19.Text);
            salaryStandard.CI20 = decimal.Parse(txtCI20.Text);
            salaryStandard.CI21 = decimal.Parse(txtCI21.Text);
            salaryStandard.CI22 = decimal.Parse(txtCI22.Text);
            salaryStandard.CI23 = decimal.Parse(txtCI23.Text);
            salaryStandard.CI24 = decimal.Parse(txtCI24.Text);
            salaryStandard.CI25 = decimal.Parse(txtCI25.Text);

            salaryStandard.SI01 = decimal.Parse(txtSI01.Text);
            salaryStandard.SI02 = decimal.Parse(txtSI02.Text);
            salaryStandard.SI03 = decimal.Parse(txtSI03.Text);
            salaryStandard.SI04 = decimal.Parse(txtSI04.Text);
            salaryStandard.SI05 = decimal.Parse(txtSI05.Text);
            salaryStandard.SI06 = decimal.Parse(txtSI06.Text);
            salaryStandard.SI07 = decimal.Parse(txtSI07.Text);
            salaryStandard.SI08 = decimal.Parse(txtSI08.Text);
            salaryStandard.SI09 = decimal.Parse(txtSI09.Text);
            salaryStandard.SI10 = decimal.Parse(txtSI10.Text);
            salaryStandard.SI11 = decimal.Parse(txtSI11.Text);
            salaryStandard.SI12 = decimal.Parse(txtSI12.Text);
            salaryStandard.SI13 = decimal.Parse(txtSI13.Text);
            salaryStandard.SI14 = decimal.Parse(txtSI14.Text);
            salaryStandard.SI15 = decimal.Parse(txtSI15.Text);
            salaryStandard.SI16 = decimal.Parse(txtSI16.Text);
            salaryStandard.SI17 = decimal.Parse(txtSI17.Text);
            salaryStandard.SI18 = decimal.Parse(txtSI18.Text);
            salaryStandard.SI19 = decimal.Parse(txtSI19.Text);
            salaryStandard.SI20 = decimal.Parse(txtSI20.Text);
            salaryStandard.SI21 = decimal.Parse(txtSI21.Text);
            salaryStandard.SI22 = decimal.Parse(txtSI22.Text);
            salaryStandard.SI23 = decimal.Parse(txtSI23.Text);
            salaryStandard.SI24 = decimal.Parse(txtSI24.Text);
            salaryStandard.SI25 = decimal.Parse(txtSI25.Text);

            // Creator and Audit both get the current user and the same timestamp, and AuditStatus
            // keeps its default false on this object. The session must hold oaUserID, because
            // ToString is called on it directly.
            salaryStandard.Creator = Session["oaUserID"].ToString();
            salaryStandard.CreateTime = DateTime.Now;
            salaryStandard.Audit = Session["oaUserID"].ToString();
            salaryStandard.AuditTime = salaryStandard.CreateTime;

            ProcessSalaryStandardModify pssm = new ProcessSalaryStandardModify();
            pssm.SalaryStandard = salaryStandard;
            pssm.Invoke();
            // After saving, a script written into the response sends the parent window to the
            // StaffSalary.aspx list; when the page is not inside a frame, parent is the window
            // itself.
            Response.Write("<script language='javascript'>parent.location.href='StaffSalary.aspx'</script>");
        }
    }
    /// <summary>
    /// Marks the standard audited with the current user and time through
    /// ProcessSalaryStandardModifyStatus. It then redirects to this page with the same id, so
    /// Page_Load runs as a fresh first request and rebuilds captions and button visibility from the
    /// new status. No Page.IsValid check is made here.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        SalaryStandard ss = new SalaryStandard();
        ss.SalaryStandardID = hidSalaryStandardID.Value;
        ss.AuditStatus = true;
        ss.Audit = Session["oaUserID"].ToString();
        ss.AuditTime = DateTime.Now;

        ProcessSalaryStandardModifyStatus pss = new ProcessSalaryStandardModifyStatus();
        pss.SalaryStandard = ss;
        pss.Invoke();
        Response.Redirect("StaffSalaryEdit.aspx?id=" + hidSalaryStandardID.Value);
    }
    /// <summary>
    /// Does the same as btnAudit_Click but with AuditStatus false. After the reload, Save, Delete
    /// and Audit reappear if rights allow, and Antiaudit is hidden.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        SalaryStandard ss = new SalaryStandard();
        ss.SalaryStandardID = hidSalaryStandardID.Value;
        ss.AuditStatus = false;
        ss.Audit = Session["oaUserID"].ToString();
        ss.AuditTime = DateTime.Now;

        ProcessSalaryStandardModifyStatus pss = new ProcessSalaryStandardModifyStatus();
        pss.SalaryStandard = ss;
        pss.Invoke();
        Response.Redirect("StaffSalaryEdit.aspx?id=" + hidSalaryStandardID.Value);

    }
    /// <summary>
    /// Hides all 100 item controls, the label and box for SI and CI 01 to 25, by rebuilding their
    /// IDs from the loop number. It is used when there is no usable standard or scheme. A null
    /// lookup, meaning no control with that ID, is skipped.
    /// </summary>
    protected void hidAllSalaryItems()
    {
        for (int i = 1; i <= 25; i++)
        {
            string nameSI = "txtSI";
            string namelblSI = "lblSI";
            string nameCI = "txtCI";
            string namelblCI = "lblCI";
            // Numbers below 10 are zero-padded: i = 5 gives txtSI05, lblSI05, txtCI05 and lblCI05.
            if (i < 10)
            {
                nameSI = nameSI + "0" + i.ToString();
                namelblSI = namelblSI + "0" + i.ToString();
                nameCI = nameCI + "0" + i.ToString();
                namelblCI = namelblCI + "0" + i.ToString();
            }
            else
            {
                nameSI = nameSI + i.ToString();
                namelblSI = namelblSI + i.ToString();
                nameCI = nameCI + i.ToString();
                namelblCI = namelblCI + i.ToString();
            }
            TextBox txtSI = (TextBox)lblSI01.FindControl(nameSI);
            TextBox txtCI = (TextBox)lblSI01.FindControl(nameCI);
            Label lblSI = (Label)lblSI01.FindControl(namelblSI);
            Label lblCI = (Label)lblSI01.FindControl(namelblCI);
            if (txtSI != null)
            {
                txtSI.Visible = false;
            }
            
            if (txtCI != null)
            {
                txtCI.Visible = false;
            }
            
            if (lblSI != null)
            {
                lblSI.Visible = false;
            }
            
            if (lblCI != null)
            {
                lblCI.Visible = false;
            }
           
        }
    }
    /// <summary>
    /// Each boolean flag on the scheme controls one item pair: false hides its label and box, and
    /// true leaves them as they are, so this method never shows anything hidden earlier. Only
    /// visibility changes, and a hidden box keeps its text, which isEmpty, isNumber and
    /// btnSave_Click still read. A new standard therefore saves 0 for the items its scheme turns
    /// off.
    /// </summary>
    private void initSalaryItems(SalaryScheme scheme)
    {
        if (!scheme.SI01)
        {
            lblSI01.Visible = false;
            txtSI01.Visible = false;
        }
        if (!scheme.SI02)
        {
            lblSI02.Visible = false;
            txtSI02.Visible = false;
        }
        if (!scheme.SI03)
        {
            lblSI03.Visible = false;
            txtSI03.Visible = false;
        }
        if (!scheme.SI04)
        {
            lblSI04.Visible = false;
            txtSI04.Visible = false;
        }
        if (!scheme.SI05)
        {
            lblSI05.Visible = false;
            txtSI05.Visible = false;
        }
        if (!scheme.SI06)
        {
            lblSI06.Visible = false;
            txtSI06.Visible = false;
        }
        if (!scheme.SI07)
        {
            lblSI07.Visible = false;
            txtSI07.Visible = false;
        }
        if (!scheme.SI08)
        {
            lblSI08.Visible = false;
            txtSI08.Visible = false;
        }
        if (!scheme.SI09)
        {
            lblSI09.Visible = false;
            txtSI09.Visible = false;
        }
        if (!scheme.SI10)
        {
            lblSI10.Visible = false;
            txtSI10.Visible = false;
        }
        if (!scheme.SI11)
        {
            lblSI11.Visible = false;
            txtSI11.Visible = false;
        }
        if (!scheme.SI12)
        {
            lblSI12.Visible = false;
            txtSI12.Visible = false;
        }
        if (!scheme.SI13)
        {
            lblSI13.Visible = false;
            txtSI13.Visible = false;
        }
        if (!scheme.SI14)
        {
            lblSI14.Visible = false;
            txtSI14.Visible = false;
        }
        if (!scheme.SI15)
        {
            lblSI15.Visible = false;
            txtSI15.Visible = false;
        }
        if (!scheme.SI16)
        {
            lblSI16.Visible = false;
            txtSI16.Visible = false;
        }
        if (!scheme.SI17)
        {
            lblSI17.Visible = false;
            txtSI17.Visible = false;
        }
        if (!scheme.SI18)
        {
            lblSI18.Visible = false;
            txtSI18.Visible = false;
        }
        if (!scheme.SI19)
        {
            lblSI19.Visible = false;
            txtSI19.Visible = false;
        }
        if (!scheme.SI20)
        {
            lblSI20.Visible = false;
            txtSI20.Visible = false;
        }
        if (!scheme.SI21)
        {
            lblSI21.Visible = false;
            txtSI21.Visible = false;
        }
        if (!scheme.SI22)
        {
            lblSI22.Visible = false;
            txtSI22.Visible = false;
        }
        if (!scheme.SI23)
        {
            lblSI23.Visible = false;
            txtSI23.Visible = false;
        }
        if (!scheme.SI24)
        {
            lblSI24.Visible = false;
            txtSI24.Visible = false;
        }
        if (!scheme.SI25)
        {
            lblSI25.Visible = false;
            txtSI25.Visible = false;
        }



        // The same rule applies to CI01 to CI25: each CI flag on the scheme controls its own label
        // and box.
        if (!scheme.CI01)
        {
            lblCI01.Visible = false;
            txtCI01.Visible = false;
        }
        if (!scheme.CI02)
        {
            lblCI02.Visible = false;
            txtCI02.Visible = false;
        }
        if (!scheme.CI03)
        {
            lblCI03.Visible = false;
            txtCI03.Visible = false;
        }
        if (!scheme.CI04)
        {
            lblCI04.Visible = false;
            txtCI04.Visible = false;
        }
        if (!scheme.CI05)
        {
            lblCI05.Visible = false;
            txtCI05.Visible = false;
        }
        if (!scheme.CI06)
        {
            lblCI06.Visible = false;
            txtCI06.Visible = false;
        }
        if (!scheme.CI07)
        {
            lblCI07.Visible = false;
            txtCI07.Visible = false;
        }
        if (!scheme.CI08)
        {
            lblCI08.Visible = false;
            txtCI08.Visible = false;
        }
        if (!scheme.CI09)
        {
            lblCI09.Visible = false;
            txtCI09.Visible = false;
        }
        if (!scheme.CI10)
        {
            lblCI10.Visible = false;
            txtCI10.Visible = false;
        }
        if (!scheme.CI11)
        {
            lblCI11.Visible = false;
            txtCI11.Visible = false;
        }
        if (!scheme.CI12)
        {
            lblCI12.Visible = false;
            txtCI12.Visible = false;
        }
        if (!scheme.CI13)
        {
            lblCI13.Visible = false;
            txtCI13.Visible = false;
        }
        if (!scheme.CI14)
        {
            lblCI14.Visible = false;
            txtCI14.Visible = false;
        }
        if (!scheme.CI15)
        {
            lblCI15.Visible = false;
            txtCI15.Visible = false;
        }
        if (!scheme.CI16)
        {
            lblCI16.Visible = false;
            txtCI16.Visible = false;
        }
        if (!scheme.CI17)
        {
            lblCI17.Visible = false;
            txtCI17.Visible = false;
        }
        if (!scheme.CI18)
        {
            lblCI18.Visible = false;
            txtCI18.Visible = false;
        }
        if (!scheme.CI19)
        {
            lblCI19.Visible = false;
            txtCI19.Visible = false;
        }
        if (!scheme.CI20)
        {
            lblCI20.Visible = false;
            txtCI20.Visible = false;
        }
        if (!scheme.CI21)
        {
            lblCI21.Visible = false;
            txtCI21.Visible = false;
        }
        if (!scheme.CI22)
        {
            lblCI22.Visible = false;
            txtCI22.Visible = false;
        }
        if (!scheme.CI23)
        {
            lblCI23.Visible = false;
            txtCI23.Visible = false;
        }
        if (!scheme.CI24)
        {
            lblCI24.Visible = false;
            txtCI24.Visible = false;
        }
        if (!scheme.CI25)
        {
            lblCI25.Visible = false;
            txtCI25.Visible = false;
        }
    }
}
